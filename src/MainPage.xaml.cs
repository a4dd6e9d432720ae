namespace visualizadorImagens
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using Microsoft.Phone.Controls;
    using Microsoft.Phone.Shell;
	using System.Collections.ObjectModel;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// MainPage classe
    /// </summary>
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        /// <summary>
        /// Initializes a new instance of the MainPage class.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

            // Both orientations are allowed; the Auto title row and star content row let the list
            // take whatever height remains after rotation.
            SupportedOrientations = Microsoft.Phone.Controls.SupportedPageOrientation.Portrait | Microsoft.Phone.Controls.SupportedPageOrientation.Landscape;

            // The collection is built once here, so every image is requested when the page is
            // constructed, not when items scroll into view.
            lstImagem.ItemsSource = GetFotos();

        }

        /// <summary>
        /// Armazena os nomes das imagens em uma lista e 
        /// associa a cada uma delas o caminho dela no 
        /// programa.
        /// </summary>
        public ObservableCollection<Foto> GetFotos()
        {
            // Each nomeArquivo must match the file part of its path, since the list shows the name
            // while the image comes from the path.
            return new ObservableCollection<Foto>()
            {
                new Foto() { nomeArquivo = "lago.jpg", Imagem = GetImagem(@"imagens\lago.jpg") },
                new Foto() { nomeArquivo = "praia.jpg", Imagem = GetImagem("imagens\\praia.jpg") },
                new Foto() { nomeArquivo = "vale.jpg", Imagem = GetImagem("imagens\\vale.jpg") },
                new Foto() { nomeArquivo = "vulcao.jpg", Imagem = GetImagem("imagens\\vulcao.jpg") },
                new Foto() { nomeArquivo = "penhasco.jpg", Imagem = GetImagem("imagens\\penhasco.jpg") }
            };

        }


        /// <summary>
        /// Obtém a imagem através
        /// do caminho do arquivo
        /// </summary>
        /// <returns>System.Windows.Media.ImageSource</returns>
        private System.Windows.Media.ImageSource GetImagem(string nomearquivo)
        {
            // A relative Uri resolves against the app package, so each file under imagens must be
            // shipped as content; a missing file leaves an empty image rather than throwing here.
            return new BitmapImage(new Uri(nomearquivo, UriKind.Relative));
        }
 
    }
}
