/*
 * Code-behind for the borderless main window. The top canvas handles closing, minimising and
 * dragging, and the button row swaps the page shown in the frame.
 */
using System.Windows;
using System.Windows.Input;


namespace EB_System
    {
        public partial class MainWindow : Window
        {
            public MainWindow()
            {
                InitializeComponent();

            }
           

            /// <summary>
            /// Shuts down the whole application, not only this window.
            /// </summary>
            private void btnclose_Click_1(object sender, RoutedEventArgs e)
            {
                Application.Current.Shutdown();
            }

            private void btnmini_Click_1(object sender, RoutedEventArgs e)
            {
                WindowState = WindowState.Minimized;
            }

            /// <summary>
            /// The window has no system title bar, so dragging the top canvas is how it is moved.
            /// </summary>
            private void Canvas_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
            {
                DragMove();
            }

            private void btnhome_Click_1(object sender, RoutedEventArgs e)
            {
                frame.Navigate(new Home());
            }

            private void btnhelp_Click_1(object sender, RoutedEventArgs e)
            {
                frame.Navigate(new Help());
            }

            /// <summary>
            /// The button labelled Diagnose in the markup opens the Daignose page.
            /// </summary>
            private void btnabout_Click_1(object sender, RoutedEventArgs e)
            {
                frame.Navigate(new Daignose());
            }

            private void btnnews_Click_1(object sender, RoutedEventArgs e)
            {
                frame.Navigate(new News());
            }

           

           

            
        }
}
