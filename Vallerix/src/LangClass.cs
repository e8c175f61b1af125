/*
 * Supplies each user-facing text in English or Greek from one shared setting. Each phrase is
 * stored as a pair of private static strings whose names differ only in an _EN or _GR suffix, and
 * a public static read-only property with the shared base name returns one of the two. Each getter
 * makes the choice itself by comparing the public static field currentlang with Lang.EN. The
 * answer therefore depends on that field's value at the moment of the read, not when a form was
 * built, and callers need no instance and no setup call.
 */
using System;
using System.Linq;


namespace Vallerix
{
    /// <summary>
    /// Holds no per-instance state. The language flag and all strings are static, so a change to
    /// currentlang made anywhere in the process is seen by every later property read elsewhere.
    /// </summary>
    public static class LangClass
    {
        /// <summary>
        /// This shared selector is read by every getter below. It starts as Lang.GR, because GR is
        /// the first enum member and so has the underlying value 0 that an unassigned static enum
        /// field holds. Only the exact value Lang.EN selects English; GR, and any other number cast
        /// into the enum, falls through to the Greek text. Text already placed on screen does not
        /// change when this is reassigned; it has to be read from the properties again.
        /// </summary>
        public static Lang currentlang;
        /// <summary>
        /// Member order matters. GR comes first, so it is the zero value and the default of
        /// currentlang, and swapping the two members would change which language is shown before
        /// anything assigns the field.
        /// </summary>
        public enum Lang{GR, EN}

        /// <summary>
        /// The matching public getter further down names both halves of each pair. Renaming one
        /// field without the getter breaks the build, while an empty text would show nothing in
        /// that language only.
        /// </summary>
        private static string update_caption_EN = "Software update";
        private static string update_caption_GR = "Αναβάθμιση λογισμικού";
        private static string update_EN = "There is a newer version available. Do you want to update?";
        private static string update_GR = "Υπάρχει διαθέσιμη νεότερη έκδοση του προγράμματος. Θέλετε να προχωρήσετε στην αυτόματη αναβάθμιση;";
        private static string connect_device_EN = "Please connect a compatible device";
        private static string connect_device_GR = "Παρακαλούμε συνδέστε μια συμβατή συσκευή";
        /// <summary>
        /// The device model name stays in Latin letters in both languages and only the surrounding
        /// words are translated, unlike Compatible_device_found further down, which names no model.
        /// </summary>
        private static string Compatible_WatchBPO3_device_found_EN = "Compatible WatchBP O3 device found";
        private static string Compatible_WatchBPO3_device_found_GR = "Εντοπίσθηκε συμβατή συσκευή WatchBP O3";
        private static string Transfer_Data_EN = "Transfer Data";
        private static string Transfer_Data_GR = "Μεταφορά Μετρήσεων";
        private static string Device_Settings_EN = "Device Settings";
        private static string Device_Settings_GR = "Ρύθμιση Συσκευής";
        private static string Clear_Memory_EN = "Clear Memory";
        private static string Clear_Memory_GR = "Εκκαθάριση Συσκευής";
        private static string Setting_Blood_Pressure_Threshold_EN = "Setting Blood Pressure Threshold";
        private static string Setting_Blood_Pressure_Threshold_GR = "Ρύθμιση Ορίων Αρτηριακής Πίεσης";
        /// <summary>
        /// In these four labels the SYS and DIA abbreviations are kept unchanged in the Greek
        /// texts; only the words for day and night are translated.
        /// </summary>
        private static string Day_SYS_EN = "Day SYS";
        private static string Day_SYS_GR = "Ημέρα SYS";
        private static string Night_SYS_EN = "Night SYS";
        private static string Night_SYS_GR = "Νύχτα SYS";
        private static string Day_DIA_EN = "Day DIA";
        private static string Day_DIA_GR = "Ημέρα DIA";
        private static string Night_DIA_EN = "Night DIA";
        private static string Night_DIA_GR = "Νύχτα DIA";
        /// <summary>
        /// The English text puts awake before asleep around the slash, while the Greek text lists
        /// sleep first and waking second. Code that splits either text at the slash cannot assume
        /// the same order in both languages.
        /// </summary>
        private static string Setting_Actual_Awake_Asleep_Time_EN = "Setting Actual Awake/Asleep Time";
        private static string Setting_Actual_Awake_Asleep_Time_GR = "Ρύθμιση Πραγματικής Ώρας  Ύπνου/Αφύπνισης";
        private static string Awake_Time_EN = "Awake Time";
        private static string Awake_Time_GR = "Ώρα Αφύπνισης";
        private static string Asleep_Time_EN = "Asleep Time";
        private static string Asleep_Time_GR = "Ώρα Ύπνου";
        private static string Patient_Information_EN = "Patient Information";
        private static string Patient_Information_GR = "Πληροφορίες Ασθενή";
        private static string Patient_ID_EN = "Patient ID";
        private static string Patient_ID_GR = "ID Ασθενή";
        private static string First_Name_EN = "First Name";
        private static string First_Name_GR = "Όνομα";
        private static string Surname_EN = "Surname";
        private static string Surname_GR = "Επώνυμο";
        private static string Date_of_Birth_EN = "Date of Birth";
        private static string Date_of_Birth_GR = "Ημ/νία Γέννησης";
        private static string Sex_EN = "Sex";
        private static string Sex_GR = "Φύλο";
        private static string Male_EN = "Male";
        private static string Male_GR = "Άνδρας";
        private static string Female_EN = "Female";
        private static string Female_GR = "Γυναίκα";
        private static string Physican_EN = "Physican";
        private static string Physican_GR = "Ιατρός";
        /// <summary>
        /// This is not a full sentence. In English it begins in lower case and reads as the second
        /// half of the sentence started by Warning_Erase_all_data just below, so the warning text
        /// comes first, this one after it, and the two are joined with a space.
        /// </summary>
        private static string Erase_all_data_EN = "will erase all data from the device.";
        private static string Erase_all_data_GR = "θα σβηστούν όλα τα δεδομένα από την συσκευή.";
        private static string Warning_Erase_all_data_EN = "Warning. Changing the Patient ID,";
        private static string Warning_Erase_all_data_GR = "Προσοχή. Αλλάζοντας το Patient ID,";
        private static string Setting_Day_and_Night_Period_EN = "Setting Day and Night Period";
        private static string Setting_Day_and_Night_Period_GR = "Ρύθμιση ωρών Ημέρας και Νύχτας";
        private static string Day_EN = "Day";
        private static string Day_GR = "Ημέρα";
        private static string Night_EN = "Night";
        private static string Night_GR = "Νύχτα";
        private static string Minutes_interval_EN = "minutes interval";
        private static string Minutes_interval_GR = "διάστημα σε λεπτά";
        /// <summary>
        /// Another split title: "Setting Highest" followed by the Inflation_Pressure2 text gives
        /// "Setting Highest Inflation Pressure". The two parts can sit on separate lines or
        /// controls and still read as one heading.
        /// </summary>
        private static string Setting_Highest_Inflation_Pressure_EN = "Setting Highest";
        private static string Setting_Highest_Inflation_Pressure_GR = "Ρύθμιση Υψηλότερης";
        /// <summary>
        /// The Greek second half is a single word, while the English second half has two. Code that
        /// joins or lays out the halves must not rely on either half having the same length or word
        /// count in both languages.
        /// </summary>
        private static string Setting_Highest_Inflation_Pressure2_EN = "Inflation Pressure";
        private static string Setting_Highest_Inflation_Pressure2_GR = "Πίεσης";
        private static string Pressure_EN = "Pressure";
        private static string Pressure_GR = "Πίεση";
        private static string Setting_Ambulatory_Options_EN = "Setting Ambulatory Options";
        private static string Setting_Ambulatory_Options_GR = "Ρϋθμιση επιλογών καταγραφής";
        private static string Hiding_BP_data_EN = "Hiding BP data";
        private static string Hiding_BP_data_GR = "Απόκρυψης μετρήσεων";
        private static string Silent_mode_EN = "Silent mode";
        private static string Silent_mode_GR = "Αθόρυβη λειτουργία";
        /// <summary>
        /// The English text is one short word, while the Greek text is a two-word phrase about
        /// saving the settings and is several times longer. A control sized for the English text
        /// should be checked with Greek.
        /// </summary>
        private static string Program_EN = "Program";
        private static string Program_GR = "Αποθήκευση Ρυθμίσεων";
        private static string Cancel_EN = "Cancel";
        private static string Cancel_GR = "Ακύρωση";
        private static string Device_Settings_are_saved_EN = "Device Settings are saved";
        private static string Device_Settings_are_saved_GR = "Οι ρυθμίσεις αποθηκεύτηκαν στη συσκευή";
        private static string Clear_data_EN = "Clear data?";
        private static string Clear_data_GR = "Εκκαθάριση συσκευής;";
        private static string Compatible_device_found_EN = "Compatible device found";
        private static string Compatible_device_found_GR = "Εντοπίσθηκε συμβατή συσκευή";
        /// <summary>
        /// The message asks for a personal 10-digit code and names the Transfer action. The English
        /// version escapes straight double quotes with backslashes, while the Greek one uses
        /// typographic quote marks, which need no escaping in a C# string literal.
        /// </summary>
        private static string Enter_your_password_EN = "Please enter your personal 10digit Code and click \"Transfer\".";
        private static string Enter_your_password_GR = "Εισάγετε τον προσωπικό 10ψήφιο Κωδικό σας και πατήστε “Μεταφορά”.";
        private static string The_measurements_will_be_automatically_transferred_EN = "The measurements will be automatically transferred to your account.";
        private static string The_measurements_will_be_automatically_transferred_GR = "Οι μετρήσεις θα μεταφερθούν αυτόματα στο λογαριασμό σας.";
        private static string Transfer_EN = "Transfer";
        private static string Transfer_GR = "Μεταφορά";
        /// <summary>
        /// Together with Please_try_again, this forms a two-sentence error message in which each
        /// part ends with its own full stop, so the parts can be shown one after the other or on
        /// separate lines.
        /// </summary>
        private static string The_password_you_entered_is_incorrect_EN = "The password you entered is incorrect.";
        private static string The_password_you_entered_is_incorrect_GR = "Ο κωδικός που εισάγατε είναι λανθασμένος.";
        private static string Please_try_again_EN = "Please try again.";
        private static string Please_try_again_GR = "Παρακαλούμε προσπαθήστε ξανά.";
        /// <summary>
        /// This sentence pairs with Please_try_again_in_a_few_minutes below, just as
        /// The_communication_with_the_device_was_interrupted pairs with
        /// Please_connect_the_device_and_try_again, so server and device failures each have their
        /// own follow-up wording.
        /// </summary>
        private static string Communication_with_the_server_was_interrupted_EN = "Communication with the server was interrupted.";
        private static string Communication_with_the_server_was_interrupted_GR = "Η επικοινωνία με το διακομιστή διακόπηκε.";
        private static string Please_try_again_in_a_few_minutes_EN = "Please try again in a few minutes.";
        private static string Please_try_again_in_a_few_minutes_GR = "Παρακαλούμε προσπαθήστε ξανά σε λίγο.";
        /// <summary>
        /// This is progress wording for a transfer that is under way, with
        /// The_process_can_take_several_minutes as its follow-up sentence.
        /// Data_transfer_is_complete is the matching end message and ends with an exclamation mark
        /// in both languages.
        /// </summary>
        private static string The_measurements_are_being_transferred_to_your_account_EN = "The measurements are being transferred to your account.";
        private static string The_measurements_are_being_transferred_to_your_account_GR = "Οι μετρήσεις μεταφέρονται στο λογαριασμό σας.";
        private static string The_process_can_take_several_minutes_EN = "The process can take several minutes.";
        private static string The_process_can_take_several_minutes_GR = "Η διαδικασία μπορεί να διαρκέσει αρκετά λεπτά.";
        private static string The_communication_with_the_device_was_interrupted_EN = "The communication with the device was interrupted.";
        private static string The_communication_with_the_device_was_interrupted_GR = "Η επικοινωνία με τη συσκευή διακόπηκε.";
        private static string Please_connect_the_device_and_try_again_EN = "Please connect the device and try again.";
        private static string Please_connect_the_device_and_try_again_GR = "Παρακαλούμε συνδέστε τη συσκευή και προσπαθήστε ξανά.";
        private static string Data_transfer_is_complete_EN = "Data transfer is complete!";
        private static string Data_transfer_is_complete_GR = "Η μεταφορά των μετρήσεών σας ολοκληρώθηκε!";
        private static string New_Transfer_EN = "New Transfer";
        private static string New_Transfer_GR = "Νέα Μεταφορά";
        private static string Settings_EN = "Settings";
        private static string Settings_GR = "Ρυθμίσεις";
        private static string About_EN = "About";
        private static string About_GR = "Σχετικά";

        /// <summary>
        /// None of the properties from here down has a setter and the fields are private, so code
        /// outside this class cannot change any text. Adding a phrase takes both private fields
        /// plus one getter of this exact form.
        /// </summary>
        public static string update_caption { get { if (currentlang == Lang.EN) return LangClass.update_caption_EN; else return LangClass.update_caption_GR; } }
        public static string update { get { if (currentlang == Lang.EN) return LangClass.update_EN; else return LangClass.update_GR; } }
        /// <summary>
        /// Each property reads currentlang on its own. A screen filled from several properties
        /// while the language is being switched can therefore show some labels in each language;
        /// reading them all after the switch avoids the mix.
        /// </summary>
        public static string connect_device { get { if (currentlang == Lang.EN) return LangClass.connect_device_EN; else return LangClass.connect_device_GR; } }
        public static string Compatible_WatchBPO3_device_found { get { if (currentlang == Lang.EN) return LangClass.Compatible_WatchBPO3_device_found_EN; else return LangClass.Compatible_WatchBPO3_device_found_GR; } }
        public static string Transfer_Data { get { if (currentlang == Lang.EN) return LangClass.Transfer_Data_EN; else return LangClass.Transfer_Data_GR; } }
        public static string Device_Settings { get { if (currentlang == Lang.EN) return LangClass.Device_Settings_EN; else return LangClass.Device_Settings_GR; } }
        public static string Clear_Memory { get { if (currentlang == Lang.EN) return LangClass.Clear_Memory_EN; else return LangClass.Clear_Memory_GR; } }
        public static string Setting_Blood_Pressure_Threshold { get { if (currentlang == Lang.EN) return LangClass.Setting_Blood_Pressure_Threshold_EN; else return LangClass.Setting_Blood_Pressure_Threshold_GR; } }
        /// <summary>
        /// Example trace: with currentlang equal to Lang.EN the comparison is true and "Day SYS"
        /// comes back. With Lang.GR it is false, and the else branch returns the Greek text, which
        /// differs only in its first word.
        /// </summary>
        public static string Day_SYS { get { if (currentlang == Lang.EN) return LangClass.Day_SYS_EN; else return LangClass.Day_SYS_GR; } }
        public static string Night_SYS { get { if (currentlang == Lang.EN) return LangClass.Night_SYS_EN; else return LangClass.Night_SYS_GR; } }
        public static string Day_DIA { get { if (currentlang == Lang.EN) return LangClass.Day_DIA_EN; else return LangClass.Day_DIA_GR; } }
        public static string Night_DIA { get { if (currentlang == Lang.EN) return LangClass.Night_DIA_EN; else return LangClass.Night_DIA_GR; } }
        public static string Setting_Actual_Awake_Asleep_Time { get { if (currentlang == Lang.EN) return LangClass.Setting_Actual_Awake_Asleep_Time_EN; else return LangClass.Setting_Actual_Awake_Asleep_Time_GR; } }
        public static string Awake_Time { get { if (currentlang == Lang.EN) return LangClass.Awake_Time_EN; else return LangClass.Awake_Time_GR; } }
        public static string Asleep_Time { get { if (currentlang == Lang.EN) return LangClass.Asleep_Time_EN; else return LangClass.Asleep_Time_GR; } }
        public static string Patient_Information { get { if (currentlang == Lang.EN) return LangClass.Patient_Information_EN; else return LangClass.Patient_Information_GR; } }
        public static string Patient_ID { get { if (currentlang == Lang.EN) return LangClass.Patient_ID_EN; else return LangClass.Patient_ID_GR; } }
        public static string First_Name { get { if (currentlang == Lang.EN) return LangClass.First_Name_EN; else return LangClass.First_Name_GR; } }
        public static string Surname { get { if (currentlang == Lang.EN) return LangClass.Surname_EN; else return LangClass.Surname_GR; } }
        public static string Date_of_Birth { get { if (currentlang == Lang.EN) return LangClass.Date_of_Birth_EN; else return LangClass.Date_of_Birth_GR; } }
        public static string Sex { get { if (currentlang == Lang.EN) return LangClass.Sex_EN; else return LangClass.Sex_GR; } }
        public static string Male { get { if (currentlang == Lang.EN) return LangClass.Male_EN; else return LangClass.Male_GR; } }
        public static string Female { get { if (currentlang == Lang.EN) return LangClass.Female_EN; else return LangClass.Female_GR; } }
        public static string Physican { get { if (currentlang == Lang.EN) return LangClass.Physican_EN; else return LangClass.Physican_GR; } }
        /// <summary>
        /// This returns the second half of the erase warning. Placed after Warning_Erase_all_data
        /// with one space, it gives in English "Warning. Changing the Patient ID, will erase all
        /// data from the device."
        /// </summary>
        public static string Erase_all_data { get { if (currentlang == Lang.EN) return LangClass.Erase_all_data_EN; else return LangClass.Erase_all_data_GR; } }
        public static string Warning_Erase_all_data { get { if (currentlang == Lang.EN) return LangClass.Warning_Erase_all_data_EN; else return LangClass.Warning_Erase_all_data_GR; } }
        public static string Setting_Day_and_Night_Period { get { if (currentlang == Lang.EN) return LangClass.Setting_Day_and_Night_Period_EN; else return LangClass.Setting_Day_and_Night_Period_GR; } }
        public static string Day { get { if (currentlang == Lang.EN) return LangClass.Day_EN; else return LangClass.Day_GR; } }
        public static string Night { get { if (currentlang == Lang.EN) return LangClass.Night_EN; else return LangClass.Night_GR; } }
        public static string Minutes_interval { get { if (currentlang == Lang.EN) return LangClass.Minutes_interval_EN; else return LangClass.Minutes_interval_GR; } }
        /// <summary>
        /// This returns only the first half of the inflation pressure title. Read it together with
        /// Setting_Highest_Inflation_Pressure2 under the same currentlang, or a language change
        /// between the two reads could join English to Greek.
        /// </summary>
        public static string Setting_Highest_Inflation_Pressure { get { if (currentlang == Lang.EN) return LangClass.Setting_Highest_Inflation_Pressure_EN; else return LangClass.Setting_Highest_Inflation_Pressure_GR; } }
        public static string Setting_Highest_Inflation_Pressure2 { get { if (currentlang == Lang.EN) return LangClass.Setting_Highest_Inflation_Pressure2_EN; else return LangClass.Setting_Highest_Inflation_Pressure2_GR; } }
        public static string Pressure { get { if (currentlang == Lang.EN) return LangClass.Pressure_EN; else return LangClass.Pressure_GR; } }
        public static string Setting_Ambulatory_Options { get { if (currentlang == Lang.EN) return LangClass.Setting_Ambulatory_Options_EN; else return LangClass.Setting_Ambulatory_Options_GR; } }
        public static string Hiding_BP_data { get { if (currentlang == Lang.EN) return LangClass.Hiding_BP_data_EN; else return LangClass.Hiding_BP_data_GR; } }
        public static string Silent_mode { get { if (currentlang == Lang.EN) return LangClass.Silent_mode_EN; else return LangClass.Silent_mode_GR; } }
        public static string Program { get { if (currentlang == Lang.EN) return LangClass.Program_EN; else return LangClass.Program_GR; } }
        public static string Cancel { get { if (currentlang == Lang.EN) return LangClass.Cancel_EN; else return LangClass.Cancel_GR; } }
        public static string Device_Settings_are_saved { get { if (currentlang == Lang.EN) return LangClass.Device_Settings_are_saved_EN; else return LangClass.Device_Settings_are_saved_GR; } }
        public static string Clear_data { get { if (currentlang == Lang.EN) return LangClass.Clear_data_EN; else return LangClass.Clear_data_GR; } }
        public static string Compatible_device_found { get { if (currentlang == Lang.EN) return LangClass.Compatible_device_found_EN; else return LangClass.Compatible_device_found_GR; } }
        /// <summary>
        /// This returns the whole instruction, quote marks included, as one string; nothing in this
        /// class checks or formats the code the user types.
        /// </summary>
        public static string Enter_your_password { get { if (currentlang == Lang.EN) return LangClass.Enter_your_password_EN; else return LangClass.Enter_your_password_GR; } }
        public static string The_measurements_will_be_automatically_transferred { get { if (currentlang == Lang.EN) return LangClass.The_measurements_will_be_automatically_transferred_EN; else return LangClass.The_measurements_will_be_automatically_transferred_GR; } }
        /// <summary>
        /// This is the same word as the action named inside Enter_your_password. The instruction
        /// and the label it mentions agree in each language as long as both are read from this
        /// class under the same currentlang.
        /// </summary>
        public static string Transfer { get { if (currentlang == Lang.EN) return LangClass.Transfer_EN; else return LangClass.Transfer_GR; } }
        public static string The_password_you_entered_is_incorrect { get { if (currentlang == Lang.EN) return LangClass.The_password_you_entered_is_incorrect_EN; else return LangClass.The_password_you_entered_is_incorrect_GR; } }
        public static string Please_try_again { get { if (currentlang == Lang.EN) return LangClass.Please_try_again_EN; else return LangClass.Please_try_again_GR; } }
        public static string Communication_with_the_server_was_interrupted { get { if (currentlang == Lang.EN) return LangClass.Communication_with_the_server_was_interrupted_EN; else return LangClass.Communication_with_the_server_was_interrupted_GR; } }
        public static string Please_try_again_in_a_few_minutes { get { if (currentlang == Lang.EN) return LangClass.Please_try_again_in_a_few_minutes_EN; else return LangClass.Please_try_again_in_a_few_minutes_GR; } }
        public static string The_measurements_are_being_transferred_to_your_account { get { if (currentlang == Lang.EN) return LangClass.The_measurements_are_being_transferred_to_your_account_EN; else return LangClass.The_measurements_are_being_transferred_to_your_account_GR; } }
        public static string The_process_can_take_several_minutes { get { if (currentlang == Lang.EN) return LangClass.The_process_can_take_several_minutes_EN; else return LangClass.The_process_can_take_several_minutes_GR; } }
        public static string The_communication_with_the_device_was_interrupted { get { if (currentlang == Lang.EN) return LangClass.The_communication_with_the_device_was_interrupted_EN; else return LangClass.The_communication_with_the_device_was_interrupted_GR; } }
        public static string Please_connect_the_device_and_try_again { get { if (currentlang == Lang.EN) return LangClass.Please_connect_the_device_and_try_again_EN; else return LangClass.Please_connect_the_device_and_try_again_GR; } }
        public static string Data_transfer_is_complete { get { if (currentlang == Lang.EN) return LangClass.Data_transfer_is_complete_EN; else return LangClass.Data_transfer_is_complete_GR; } }
        public static string New_Transfer { get { if (currentlang == Lang.EN) return LangClass.New_Transfer_EN; else return LangClass.New_Transfer_GR; } }
        public static string Settings { get { if (currentlang == Lang.EN) return LangClass.Settings_EN; else return LangClass.Settings_GR; } }
        /// <summary>
        /// This is the last entry. A phrase added after it needs its _EN and _GR fields placed with
        /// the other fields above and a getter of this form here, both inside the class braces.
        /// </summary>
        public static string About { get { if (currentlang == Lang.EN) return LangClass.About_EN; else return LangClass.About_GR; } }
    }
}
