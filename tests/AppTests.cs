namespace visualizadorImagens.Tests
{
    using System;
    using System.IO;
    using Xunit;

    /// <summary>The program's jobs, read off the console.</summary>
    public class AppTests
    {
        /// <summary>Started as dotnet run starts it, the app lists the five photos.</summary>
        [Fact]
        public void StartListsTheFivePhotos()
        {
            StringWriter screen = new StringWriter();
            Console.SetOut(screen);
            Assert.Equal(0, typeof(App).Assembly.EntryPoint.Invoke(null, null));
            Assert.Equal(string.Join(Environment.NewLine, "Portrait, Landscape", "VISUALIZADOR DE IMAGENS", "fotos",
                @"[imagens\lago.jpg] lago.jpg", @"[imagens\praia.jpg] praia.jpg", @"[imagens\vale.jpg] vale.jpg",
                @"[imagens\vulcao.jpg] vulcao.jpg", @"[imagens\penhasco.jpg] penhasco.jpg", string.Empty), screen.ToString());
        }
    }
}
