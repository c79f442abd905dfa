/*
 * Help page: how to use the Diagnose page and what the score means.
 */
using System.Windows.Controls;

namespace EB_System
{
    public partial class Help : Page
    {
        public Help()
        {
            InitializeComponent();
        }
    }
}
