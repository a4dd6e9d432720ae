namespace visualizadorImagens
{
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The Phone Application.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Initializes a new instance of the App class.
        /// </summary>
        public App()
        {
            // Global handler for uncaught exceptions. 
            UnhandledException += Application_UnhandledException;
            // InitializeComponent runs after the handler is attached, so an exception thrown while
            // loading App.xaml already reaches Application_UnhandledException.
            InitializeComponent();
        }

        /// <summary>
        /// Application_s the unhandled exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ApplicationUnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached the exception stays unhandled after the break, so the app
            // still terminates as it would in development.
            if (Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                Debugger.Break();
            }
            else
            {
                // An unhandled exception has occurred, show it to the user
                e.Handled = true;
                // Setting Handled before showing the message keeps the app running; the user sees
                // the message and stack trace instead of the app closing.
                MessageBox.Show(e.ExceptionObject.Message + Environment.NewLine + e.ExceptionObject.StackTrace, "Error", MessageBoxButton.OK);
            }
        }

#region Required for Windows Phone 7.1.
        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/visualizadorImagens;component/App.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Guards InitializeComponent so App.xaml is loaded only once even if the method is called
        /// again.
        /// </summary>
        private bool _contentLoaded;
#endregion
    }
}
