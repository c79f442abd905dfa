/*
 * Test window that runs the inference engine on a fixed symptom list and shows the score.
 */
using System.Windows;
using System.Windows.Controls;

namespace EB_System

{
    public partial class test_window : Window
    {
        public test_window()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Repeated entries are each matched separately. With catalyst 1 the shown score is 1 when
        /// no rule matches, otherwise between 1.2 and 1.8.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Inference_Engine example = new Inference_Engine(); //object

            string[] symptoms = {
                "Fever - Severe",
                "Bleeding from Vagina - Severe",
                "Bleeding from Vagina - Severe",
                "Bleeding from Vagina - Mild",
                "Bleeding from Vagina - Mild",
                "Bleeding from Rectum - Moderate" 
            };


            txtfirst.Content = "The Prediction is : " + example.predict_Ebola(symptoms, 1);

            txtsecond.Content = "";

        }


    }
}
