// Stands in for what the Windows Phone build's markup compiler generates from MainPage.xaml's x:Class.
namespace visualizadorImagens
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>MainPage's part generated from its XAML.</summary>
    public partial class MainPage
    {
        /// <summary>The list of photos.</summary>
        internal ListBox lstImagem;

        /// <summary>Guards InitializeComponent so MainPage.xaml is loaded only once.</summary>
        private bool _contentLoaded;

        /// <summary>Loads MainPage.xaml onto this page and finds its named elements.</summary>
        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/visualizadorImagens;component/MainPage.xaml", UriKind.Relative));
            lstImagem = (ListBox)this.FindName("lstImagem");
        }
    }
}
