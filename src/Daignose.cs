/*
 * Diagnose page: builds a list of "symptom - severity" entries and runs the inference engine on it.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EB_System
{
    public partial class Daignose : Page
    {
        public Daignose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds nothing unless both a symptom and a severity are chosen.
        /// </summary>
        private void btnadd_Click_1(object sender, RoutedEventArgs e)
        {
            if (cmbsymptom.SelectedIndex < 0 || cmbseverity.SelectedIndex < 0) return;

            lstsymptoms.Items.Add(((ComboBoxItem)cmbsymptom.SelectedItem).Content + " - " + ((ComboBoxItem)cmbseverity.SelectedItem).Content);
        }

        private void btndiagnose_Click_1(object sender, RoutedEventArgs e)
        {
            string[] symptoms = lstsymptoms.Items.Cast<string>().ToArray();

            lblresult.Content = "The Prediction is : " + new Inference_Engine().predict_Ebola(symptoms, 0);
        }
    }
}
