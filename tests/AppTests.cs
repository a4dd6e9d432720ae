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

        /// <summary>An uncaught exception handed to App is shown in an Error box and handled.</summary>
        [Fact]
        public void UncaughtExceptionIsShownAndHandled()
        {
            App app = new App();
            StringWriter screen = new StringWriter();
            Console.SetOut(screen);
            Exception thrown = Record.Exception(new Action(() => throw new InvalidOperationException("falhou")));
            Assert.True(app.RaiseUnhandledException(thrown));
            Assert.Equal("[Error] falhou" + Environment.NewLine + thrown.StackTrace + Environment.NewLine, screen.ToString());
        }
    }
}
