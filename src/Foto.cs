namespace visualizadorImagens
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Foto Public class
    /// </summary>
    public class Foto
    {
        /// <summary>
        /// Plain fields with no change notification: a value changed after binding does not update
        /// the list item.
        /// </summary>
        private string _nomeArquivo;

        private ImageSource _Imagem;

        /// <summary>
        /// Gets or sets nome do aqrquivo
        /// </summary>
        public string nomeArquivo
        {
            // The template binds to nomeArquivo and Imagem by name, so renaming either property
            // silently blanks that part of every item.
            get
            {
                return this._nomeArquivo;
            }

            set
            {
                this._nomeArquivo = value;
            }
        }

        /// <summary>
        /// Gets or sets propriedade da imagem
        /// </summary>
        public ImageSource Imagem
        {
            get
            {
                return this._Imagem;
            }

            set
            {
                this._Imagem = value;
            }
        }
    }
}
