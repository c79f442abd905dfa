/*
 * Home page: the program's name and what it does.
 */
using System.Windows.Controls;

namespace EB_System
{
    public partial class Home : Page
    {
        public Home()
        {
            InitializeComponent();
        }
    }
}
