/*
 * Runs predict_Ebola through the real Rule_Base and EB_Database.sdf; each value is worked by hand.
 */
using Xunit;

namespace EB_System
{
    public class Inference_EngineTests
    {
        static double Predict(double catalyst, params string[] symptoms) =>
            new Inference_Engine().predict_Ebola(symptoms, catalyst);

        // test_window's list: rule two 2/3 (category 1), rule thirteen 2/3 and rule fourteen 1/3
        // (category 3): (0.2*2/3 + 0.8*sqrt(5)/3) / (2/3 + sqrt(5)/3) + 1.
        [Fact]
        public void Test_window_list_with_catalyst_one()
        {
            Assert.Equal(1.5167, Predict(1, "Fever - Severe", "Bleeding from Vagina - Severe",
                "Bleeding from Vagina - Severe", "Bleeding from Vagina - Mild",
                "Bleeding from Vagina - Mild", "Bleeding from Rectum - Moderate"));
        }

        // As the Diagnose page calls it: rule one 1/3 (category 1), rule seven severity 3 then 2
        // gives 1/3 (category 2), rule thirteen 2/3 (category 3): (0.2/3 + 0.45/3 + 0.8*2/3) / (4/3).
        [Fact]
        public void Mixed_list_with_catalyst_zero()
        {
            Assert.Equal(0.5625, Predict(0, "Fever - Moderate", "Headache - Mild", "Diarrhoea - Severe",
                "Abdominal Pain - Moderate", "Bleeding from Vagina - Severe"));
        }

        [Fact]
        public void No_matching_rule_returns_catalyst_alone()
        {
            Assert.Equal(0.5, Predict(0.5, "Rash - Mild"));
        }

        // Headache Mild matches rule one but weighs nothing; Vomiting Severe gives rule six 2/3.
        [Fact]
        public void Mild_only_match_weighs_nothing()
        {
            Assert.Equal(0.45, Predict(0, "Headache - Mild", "Vomiting - Severe"));
        }
    }
}
