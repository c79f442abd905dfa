/*
 * Turns a list of "symptom - severity" strings into a risk score. predict_Ebola runs three steps
 * in order. get_symptoms_severity splits each string into a name and a rank. get_symptoms_vals
 * looks up each name's ID in the Symptoms table over the shared conn and maps the rank to 1, 2 or
 * 3. get_predictions scores these rows with compare_arr against each of the fourteen Rule_Base
 * rules, combines the per-rule weights by category, adds the caller's catalyst, and the total is
 * rounded.
 */
using System.Data.SqlServerCe;
using System;
using System.Data;
using System.Data.Common;


namespace EB_System
{
    class Inference_Engine
    {
        /// <summary>
        /// Shared by every call on this instance; get_symptoms_vals opens it and closes it again
        /// before returning.
        /// </summary>
        SqlCeConnection conn = new SqlCeConnection(@"Data Source=|DataDirectory|\EB_Database.sdf");

        /// <summary>
        /// Returns one row per input string, in input order. Column 0 is the text before the first
        /// hyphen with trailing spaces removed, and column 1 is the text between the first and
        /// second hyphen, trimmed. Every entry needs a hyphen, or temp[1] is out of range.
        /// </summary>
        private string[,] get_symptoms_severity(string[] dsymptoms)
        {
            string[] temp = new string[2];

            int lenthofarray = dsymptoms.Length; //Numbers of Elements

            string[,] symptoms_ser = new string[lenthofarray, 2];

            int var = 0;
            foreach (string x in dsymptoms)
            {

                temp = x.Split('-'); //['fever ' , ' moderate']


                symptoms_ser[var, 0] = temp[0].TrimEnd(); //will return (Fever) in 2D array
                symptoms_ser[var, 1] = temp[1].Trim();// will return (moderate) in 2D array
                var++;
            }


            return symptoms_ser;

        }



        /// <summary>
        /// Returns rows of (symptom ID, severity number) in the same order as the input. The reader
        /// is read once per name and its first ID is used, so each name must exist in Symptoms.
        /// </summary>
        private double[,] get_symptoms_vals(string[,] dsymptoms)
        {
            int lenthofarray = dsymptoms.GetLength(0); //Length of Array

            double[,] converted_symptoms = new double[lenthofarray, 2]; // 6 Elements "For Example"
            string sympt = null;
            string rank = null;
            int id = 0;
            double symsev = 0;

            conn.Open();
            try
            {


                for (int x = 0; x < lenthofarray; x++)
                {
                    sympt = dsymptoms[x, 0];
                    using SqlCeCommand retrieve_symp_id = new SqlCeCommand("select ID from Symptoms where Name = @name", conn);
                    retrieve_symp_id.Parameters.AddWithValue("@name", sympt);
                    using SqlCeDataReader check = retrieve_symp_id.ExecuteReader();
                    check.Read();
                    id = check.GetInt32(0);
                    rank = dsymptoms[x, 1];


                    // An unrecognised rank leaves symsev at the previous row's value, or 0 on the
                    // first row.
                    switch (rank)
                    {
                        case "Mild":
                            symsev = 1;
                            break;
                        case "Moderate":
                            symsev = 2;
                            break;
                        case "Severe":
                            symsev = 3;
                            break;
                    }

                    converted_symptoms[x, 0] = id;
                    converted_symptoms[x, 1] = symsev;


                }
            }
            finally
            {
                conn.Close();
            }


            return converted_symptoms;

        }




        /// <summary>
        /// Scores one rule against the symptom rows; a match needs both ID and severity to be
        /// equal. The result is a single row holding the second column of the rule's last row, used
        /// later as the rule's category, and a weight. Severity 2 sets the weight to 1/3, severity
        /// 3 sets it to 2/3 only while it is still 0, and severity 1 leaves it unchanged. A later
        /// severity-2 match therefore overwrites 2/3: a severity-3 match alone gives 2/3, but
        /// severity 3 then severity 2 gives 1/3.
        /// </summary>
        private double[,] compare_arr(double[,] symp, int[,] rule)
        {
            int symptomlen = symp.GetLength(0);
            int rulelen = rule.GetLength(0);

            double temp = 0;
            double templ = 0;

            int check = 0;


            for (int x = 0; x < symptomlen; x++)
            {
                for (int y = 0; y < rulelen; y++)
                {
                    if (symp[x, 0] == rule[y, 0] && symp[x, 1] == rule[y, 1]) // check number of severity 
                    {
                        if (symp[x, 1] == 1)
                        {
                            temp = (temp > 0) ? temp : 0;
                        }
                        if (symp[x, 1] == 2)
                        {
                            temp = 0.3333333333333333333333333333333;
                        }

                        if (symp[x, 1] == 3)
                        {
                            templ = 0.66666666666666666666666666666666;
                            temp = (temp > 0 && temp < templ) ? temp : templ;
                        }

                        check++;
                    }


                }

            }
            double[,] localresult = new double[1, 2];
            // Mild-only matches still land here, giving the category with weight 0, which
            // get_predictions then skips.
            if (check > 0)
            {
                localresult[0, 0] = rule[rulelen - 1, 1];
                localresult[0, 1] = temp;
            }
            else
            {
                localresult[0, 0] = 0;
                localresult[0, 1] = 0;
            }

            return localresult;
        }

        /// <summary>
        /// Collects one (category, weight) row per rule in Working_memory, with row x holding rule
        /// x+1. Positive weights are squared and summed per category 1, 2 or 3, and any other
        /// category is ignored. The result is an average of 0.2, 0.45 and 0.8, weighted by the
        /// square root of each category's sum, so it lies between 0.2 and 0.8 before catalyst is
        /// added.
        /// </summary>
        private double get_predictions(double[,] symptoms, double catalyst)
        {
            Rule_Base rules = new Rule_Base();

            int[,] onerule = rules.ruleone;
            int[,] twrule = rules.ruletwo;
            int[,] thrule = rules.rulethree;
            int[,] fdrule = rules.rulefour;
            int[,] ftrule = rules.rulefive;
            int[,] sixrule = rules.rulesix;
            int[,] serule = rules.ruleseven;
            int[,] erule = rules.ruleeight;
            int[,] ernrule = rules.rulenine;
            int[,] tnrule = rules.ruleten;
            int[,] elrule = rules.ruleeleven;
            int[,] tvlrule = rules.ruletwelve;
            int[,] thrrule = rules.rulethirteen;
            int[,] ftnrule = rules.rulefourteen;



            double[,] WB1 = compare_arr(symptoms, onerule);
            double[,] WB2 = compare_arr(symptoms, twrule);
            double[,] WB3 = compare_arr(symptoms, thrule);
            double[,] WB4 = compare_arr(symptoms, fdrule);
            double[,] WB5 = compare_arr(symptoms, ftrule);
            double[,] WB6 = compare_arr(symptoms, sixrule);
            double[,] WB7 = compare_arr(symptoms, serule);
            double[,] WB8 = compare_arr(symptoms, erule);
            double[,] WB9 = compare_arr(symptoms, ernrule);
            double[,] WB10 = compare_arr(symptoms, tnrule);
            double[,] WB11 = compare_arr(symptoms, elrule);
            double[,] WB12 = compare_arr(symptoms, tvlrule);
            double[,] WB13 = compare_arr(symptoms, thrrule);
            double[,] WB14 = compare_arr(symptoms, ftnrule);


            double[,] Working_memory = new double[14, 2];           

            Working_memory[0, 0] = WB1[0, 0]; Working_memory[0, 1] = WB1[0, 1];
            Working_memory[1, 0] = WB2[0, 0]; Working_memory[1, 1] = WB2[0, 1];
            Working_memory[2, 0] = WB3[0, 0]; Working_memory[2, 1] = WB3[0, 1];
            Working_memory[3, 0] = WB4[0, 0]; Working_memory[3, 1] = WB4[0, 1];
            Working_memory[4, 0] = WB5[0, 0]; Working_memory[4, 1] = WB5[0, 1];

            Working_memory[5, 0] = WB6[0, 0]; Working_memory[5, 1] = WB6[0, 1];
            Working_memory[6, 0] = WB7[0, 0]; Working_memory[6, 1] = WB7[0, 1];
            Working_memory[7, 0] = WB8[0, 0]; Working_memory[7, 1] = WB8[0, 1];
            Working_memory[8, 0] = WB9[0, 0]; Working_memory[8, 1] = WB9[0, 1];
            Working_memory[9, 0] = WB10[0, 0]; Working_memory[9, 1] = WB10[0, 1];

            Working_memory[10, 0] = WB11[0, 0]; Working_memory[10, 1] = WB11[0, 1];
            Working_memory[11, 0] = WB12[0, 0]; Working_memory[11, 1] = WB12[0, 1];
            Working_memory[12, 0] = WB13[0, 0]; Working_memory[12, 1] = WB13[0, 1];
            Working_memory[13, 0] = WB14[0, 0]; Working_memory[13, 1] = WB14[0, 1];

            double Symptoms_mild = 0;
            double Symptoms_moderate = 0;
            double Symptoms_severe = 0;

            for (int x = 0; x < Working_memory.GetLength(0); x++)
            {
                double sev = Working_memory[x, 0];
                double val = Working_memory[x, 1];

                if (val > 0)
                {
                    if (sev == 1)
                    {
                        Symptoms_mild += Math.Pow(val, 2);
                    }
                    if (sev == 2)
                    {
                        Symptoms_moderate += Math.Pow(val, 2);
                    }
                    if (sev == 3)
                    {
                        Symptoms_severe += Math.Pow(val, 2);
                    }
                }


            }

            double pediction = 0;
            double devpred = 0;
            // Example: a category-3 rule with weight 2/3 and a category-2 rule with weight 1/3
            // give roots 2/3 and 1/3, so pediction = 0.5333 + 0.15 = 0.6833 and devpred = 1.
            if (Symptoms_mild > 0)
            {
                pediction += (Math.Sqrt(Symptoms_mild)) * (0.2);
                devpred += (Math.Sqrt(Symptoms_mild));

            }
            if (Symptoms_moderate > 0)
            {
                pediction += (Math.Sqrt(Symptoms_moderate) * (0.45));
                devpred += Math.Sqrt(Symptoms_moderate);

            }
            if (Symptoms_severe > 0)
            {
                pediction += (Math.Sqrt(Symptoms_severe) * (0.8));
                devpred += Math.Sqrt(Symptoms_severe);

            }

            double devValue = (pediction) / (devpred);
            // With no positive weight both sums stay 0 and 0/0 is NaN, which maps to 0, so the
            // method returns catalyst alone.
            double RoundValue = (double.IsNaN(devValue)) ? 0 : devValue;

            return (RoundValue + catalyst);

        }

        /// <summary>
        /// Public entry point. The three steps must run in this order because each consumes the
        /// previous step's array. The score is rounded to four decimals, so 0.68333 becomes 0.6833.
        /// </summary>
        public double predict_Ebola(string[] symptoms, double catalyst)
        {


            string[,] symptoms_seve = get_symptoms_severity(symptoms); // converted Symptoms with Severity in 2D array  

            double[,] symptoms_for_BC = get_symptoms_vals(symptoms_seve); //converted Symptom ID with Numerical value 

            double prediction = get_predictions(symptoms_for_BC, catalyst);

            return Math.Round(prediction, 4);

        }

    }
    
}
