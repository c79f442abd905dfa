/*
 * The fourteen rules that Inference_Engine matches. Each row is {symptom ID, severity 1-3}, and
 * the severity of a rule's last row is its category: 1 early, 2 middle, 3 severe (bleeding).
 */

namespace EB_System
{
    class Rule_Base
    {
        // 1 Fever, 2 Headache, 3 Muscle Pain, 4 Weakness, 5 Sore Throat
        public int[,] ruleone = { { 1, 2 }, { 2, 1 } };
        public int[,] ruletwo = { { 1, 3 }, { 3, 1 } };
        public int[,] rulethree = { { 2, 3 }, { 4, 1 } };
        public int[,] rulefour = { { 3, 2 }, { 5, 1 } };
        public int[,] rulefive = { { 4, 3 }, { 5, 2 }, { 1, 1 } };

        // 6 Vomiting, 7 Diarrhoea, 8 Abdominal Pain, 9 Rash, 10 Red Eyes, 11 Hiccups
        public int[,] rulesix = { { 6, 3 }, { 7, 2 } };
        public int[,] ruleseven = { { 7, 3 }, { 8, 2 } };
        public int[,] ruleeight = { { 9, 3 }, { 10, 2 } };
        public int[,] rulenine = { { 11, 3 }, { 6, 2 } };
        public int[,] ruleten = { { 10, 3 }, { 11, 2 } };

        // 12 Bleeding from Gums, 13 Nose, 14 Eyes, 15 Vagina, 16 Rectum
        public int[,] ruleeleven = { { 12, 2 }, { 13, 3 } };
        public int[,] ruletwelve = { { 14, 2 }, { 12, 3 }, { 14, 3 } };
        public int[,] rulethirteen = { { 15, 2 }, { 15, 3 } };
        public int[,] rulefourteen = { { 16, 2 }, { 16, 3 } };
    }
}
