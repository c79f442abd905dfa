/*
 * News page: a few lines of static text on Ebola.
 */
using System.Windows.Controls;

namespace EB_System
{
    public partial class News : Page
    {
        public News()
        {
            InitializeComponent();
        }
    }
}
