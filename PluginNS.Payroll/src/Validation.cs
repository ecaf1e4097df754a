/*
 * Checks and reshapes a DataSet of rows bound for one of nine database tables, attaching warnings
 * and errors to individual rows. Validate clears the abort flag, lets CheckSuppliedData vet the
 * inputs, then dispatches on the lowercased RelatedDBTable to a Validate* routine that runs a
 * fixed sequence of Check* steps over data.Tables[0]. The steps rewrite cells in place, query the
 * database through ReturnQueryValue or ReturnQueryObject on a new OleDb connection per call, and
 * record findings with AddMessage, keyed by row index. Later steps rely on values that earlier
 * steps resolved, and any exception escaping a step ends Validate with a PluginException and
 * abortAfterExecution set.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using PluginInterfaceNS;
namespace PluginNS
{
	/// <summary>
	/// Validate reads Data, RelatedDBTable and ConnectionString, so all three must be set before it
	/// runs. It reports through Messages, keyed by the zero-based row index in Tables[0] as it
	/// stands after the run (periodoi_data merging removes rows and re-keys accordingly), and
	/// through AbortAfterExecution, which is true only when an exception ended the run.
	/// </summary>
	public class Validation : PluginInterfaceNS.IPluginInterface
	{
        #region CONSTANT_MESSAGES_AND_FIELDS
        /// <summary>
        /// Texts for run-level failures. Most are passed to PluginException, which ends Validate;
        /// ErrorOccurredMsg also becomes a row message when CheckCmpAndBranchIDExistInDB catches a
        /// failure for one row. Only InvalidTableColumnErrorMsg takes an argument, filled by
        /// string.Format through {0}.
        /// </summary>
        private const string RelatedDBTableNotSupportedMsg = "taldeZa Error : Το plugin δεν υποστηρίζει τον πίνακα της βάσης που δόθηκε.";
        private const string InvalidTableSuppliedErrorMsg = "taldeZa Error : Δόθηκε άδειος πίνακας στο plugin.";
        private const string InvalidTableColumnErrorMsg = "taldeZa Error : Δεν βρέθηκε στήλη με το όνομα {0} στον πίνακα που δόθηκε στο plugin.";
        private const string EmptyDBConnectionStrErrorMsg = "taldeZa Error : Δόθηκε άδειο connection string στο plugin.";
        private const string EmptyRelatedDBTableErrorMsg = "taldeZa Error : Δεν δόθηκε τιμή στο RelatedDBTable.";
        private const string FailedToExecDBQueryErrorMsg = "taldeZa Error : Απέτυχε η εκτέλεση ενός query στη βάση.";
        private const string ErrorOccurredMsg = "taldeZa Error : Παρουσιάστηκε σφάλμα.";

        /// <summary>
        /// Row message templates. Their named placeholders ({name}, {vat}, {cod_ypokat}, {field},
        /// {value}, {code} and the rest) are filled with string.Replace, one call per placeholder,
        /// so the same placeholder may appear more than once and the braces need no escaping,
        /// unlike the {0} form above.
        /// </summary>
        private const string InvalidAFMMsg = "Βρέθηκε μη έγκυρο ΑΦΜ. Η εγγραφή θα καταχωρηθεί στη βάση με κενό ΑΦΜ."; 
        private const string MainBranchNotFoundInDBOrInDataMsg = "Δεν βρέθηκε κεντρικό υποκατάστημα για την εταιρία με επωνυμία '{name}' και ΑΦΜ '{vat}' ούτε στη βάση ούτε στα δεδομένα για μεταφορά." +
                                                                 "Τα στοιχεία αυτής της εταιρίας (κεντρικό κατάστημα και τυχόν υποκαταστήματα) δεν θα εισαχθούν στη βάση.";
        private const string MainBranchAlreadyExistsInDBMsg = "Δεν έγινε εισαγωγή του κεντρικού υποκαταστήματος της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' γιατί υπήρχε ήδη στη βάση.";
        private const string DuplicateMainBranchesInDataMsg = "Βρέθηκαν πολλαπλές καταχωρήσεις κεντρικού υποκαταστήματος για την εταιρία με επωνυμία '{name}' και ΑΦΜ '{vat}' στα δεδομένα για μεταφορά. " +
                                                              "Τα στοιχεία αυτής της εταιρίας (κεντρικό κατάστημα και τυχόν υποκαταστήματα) δεν θα εισαχθούν στη βάση.";
        private const string NoMainBranchForOtherBranchFoundMsg = "Δεν έγινε εισαγωγή του υποκαταστήματος '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' γιατί δεν βρέθηκε το κεντρικό υποκατάστημα ούτε στη βάση ούτε στα δεδομένα για μεταφορά.";
        private const string CompanyBranchIDAlreadyExistsInDBMsg = "Δεν έγινε εισαγωγή του υποκαταστήματος '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' γιατί υπήρχε ήδη στη βάση.";
        private const string DuplicateCompanyBranchIDInDataMsg = "Βρέθηκαν πολλαπλές καταχωρήσεις του υποκαταστήματος '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' στα δεδομένα για μεταφορά. "+
                                                                 "Τα υποκαταστήματα αυτά δεν θα εισαχθούν στη βάση.";
        private const string MainBranchDescrChangedMsg = "Δεν βρέθηκε περιγραφή για το κεντρικό υποκατάστημα της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}'. "+
                                                         "Η περιγραφή που θα χρησιμοποιηθεί θα είναι 'ΚΕΝΤΡΙΚΟ'.";
        private const string BranchDescrChangedMsg = "Δεν βρέθηκε περιγραφή για το υποκατάστημα '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}'. " +
                                                     "Η περιγραφή που θα χρησιμοποιηθεί θα είναι 'ΥΠΟΚΑΤΑΣΤΗΜΑ'.";
        private const string InvalidDateWarningMsg = "Έγινε αφαίρεση της μη αποδεκτής ημερομηνίας '{value}' για το προαιρετικό πεδίο '{field}'. Η εγγραφή θα εισαχθεί στη βάση χωρίς ημερομηνία.";
        private const string InvalidDateErrorMsg = "Βρέθηκε μη αποδεκτή ημερομηνία '{value}' για το υποχρεωτικό πεδίο '{field}'. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string HRDateSameOrLaterThanFRDateErrorMsg = "Ο εργαζόμενος με κωδικό '{code}' έχει ημερομηνία πρόσληψης μεταγενέστερη ή ίση με την ημερομηνία απόλυσης. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string PeriodDateLessThanHireDateErrorMsg = "Ο εργαζόμενος με κωδικό '{code}' έχει ημερομηνία πρόσληψης μεταγενέστερη ή ίση με την ημερομηνία μισθοδοτικής περιόδου. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string DateChangedMsg = "Έγινε αλλαγή της ημερομηνίας για το πεδίο '{field}' από '{oldvalue}' σε '{newvalue}'.";
        private const string PeriodJoinErrorMsg = "Παρουσιάστηκε σφάλμα κατά την σύμπτηξη των μισθοδοτικών περιόδων με ID '{idPeriodos}' και χρήση '{xrisi}'.";
        private const string EmployeeNotFoundInDBMsg = "Δεν βρέθηκε εργαζόμενος με κωδικό '{code}'. Η περίοδος δεν θα καταχωρηθεί στη βάση.";
        private const string EmployeeNotRegForCmpAndBranchMsg = "Ο εργαζόμενος με κωδικό '{code}' δεν εργάζεται στο υποκατάστημα με κωδικό '{cod_ypokat}' της εταιρίας που δόθηκε. Η περίοδος δεν θα καταχωρηθεί στη βάση.";
        private const string InvalidValueMsg = "Μη αποδεκτή τιμή στο πεδίο '{field}'.";
        private const string EmptyFieldMsg = "Δεν δόθηκε τιμή στο υποχρεωτικό πεδίο '{field}'.";
        private const string BranchIDNotFoundForCmpInDBMsg = "Δεν βρέθηκε υποκατάστημα με κωδικό '{cod_ypokat}' για την εταιρία που αντιστοιχίστηκε στην εγγραφή. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string CompanyNotFoundInDBMsg = "Η εταιρία που αντιστοιχίστηκε στην εγγραφή δεν υπάρχει στη βάση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string InvalidAMKAErrorMsg = "Ο Α.Μ.Κ.Α. πρέπει να αποτελείται από 11 ψηφία.";
        private const string KADNotAssignedToCMPMsg = "Ο ΚΑΔ '{cmp_kad}' δεν έχει υπάρχει. Ο εργαζόμενος δεν θα καταχωρηθεί στη βάση.";
        private const string InvalidEMPSpecialtyForCMPKAD = "Μη αποδεκτή τιμή ειδικότητας εργαζομένου '{specialty_code}' για τον αντιστοιχισμένο ΚΑΔ εταιρίας '{cmp_kad}'. Ο εργαζόμενος δεν θα καταχωρηθεί στη βάση.";
        private const string InvalidEMPSpecialty2ForCMPKAD = "Μη αποδεκτή τιμή ειδικότητας εργαζομένου 2ου ΚΠΚ '{specialty_code}' για τον αντιστοιχισμένο ΚΑΔ εταιρίας '{cmp_kad}'. Ο εργαζόμενος δεν θα καταχωρηθεί στη βάση.";
        private const string NoDescrGivenForNewSpecialty = "Δεν δόθηκε περιγραφή για την νέα ειδικότητα με κωδικό '{specialty_code}'. Ο εργαζόμενος δεν θα καταχωρηθεί στη βάση.";
        private const string KpkNotFoundForID_KADAndID_EIDPair = "Δεν υπάρχει προτεινόμενο πακέτο κάλυψης για τον εργαζόμενο με κωδικό ειδικότητας '{specialty_code}' και ΚΑΔ εταιρίας '{cmp_kad}'.";
        private const string KpkImpossibleForInvalidKAD_EIDPair = "Δεν μπορεί να προταθεί πακέτο κάλυψης για τον εργαζόμενο γιατί δεν έχουν αντιστοιχιστεί, ή δεν είναι επιτρεπτά, " +
                                                                  "ο κωδικός ειδικότητας και ο ΚΑΔ εταιρίας στην οποία θα εισαχθεί.";
        private const string EmpSpecialtyWithoutCmpKAD = "Δεν είναι δυνατή η εισαγωγή υπάρχουσας ειδικότητας εργαζομένου στη βάση χωρίς να έχει αντιστοιχιστεί συγκεκριμένο ΚΑΔ της εταιρίας στην οποία θα εισαχθεί ο εργαζόμενος.";    
        private const string PeriodDateAndIDPeriodMismatchErrMsg = "Δεν συμφωνεί η ημερομηνία υπολογισμού με την περιγραφή της περιόδου. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string AsfalistikesImeresEmptyErrMsg = "Δεν δόθηκε τιμή στο υποχρεωτικό πεδίο '{field}'.Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string BankCodeNotAssignedToCMP = "Ο τραπεζικός λογαριασμός χρέωσης δεν έχει ορίστεί για την εταιρία. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string CmpBankDiffers = "Ο τραπεζικός λογαριασμός χρέωσης έχει διαφορετική τράπεζα. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string BankCodeWithoutBank = "Τραπεζικός λογαριασμός, χωρίς να έχει οριστεί τράπεζα. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string EpagelExistsToCmp = "Ο συνεργάτης που έχει αντιστοιχηθεί, υπάρχει στην εταιρία με την ίδια σχέση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string EpagelExistsToList = "Ο συνεργάτης που έχει αντιστοιχηθεί, υπάρχει στην λίστα με ίδια εταιρία και σχέση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string EpagelOristikiFmy = "Η κατηγορία οριστικής ΦΜΥ που έχει αντιστοιχηθεί δεν ειναι συμβατή με την σχέση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string EpagelProsoriniFmy = "Η κατηγορία προσωριμής ΦΜΥ που έχει αντιστοιχηθεί δεν ειναι συμβατή με την σχέση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string CmpLegalForm = "Για την ενημέρωση της νομικής μορφής, το είδος της εταιρίας πρέπει να είναι Νομικό Πρόσωπο. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string PeriodEkMetNotFound = "Δεν βρέθηκε ανοιχτή περίοδος (από μεταφορά) για την εισαγωγή των δεδομένων. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string PeriodEkMetNotUnique = "Βρέθηκαν πολλαπλές περίοδοι (από μεταφορά) για την εισαγωγή των δεδομένων. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string AdeiesDateError = "Οι ημερομονίες της άδειας δεν συμφωνούν με την μισθ. περίοδο. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
        private const string CardCodeStartDate = "Βρέθηκε μη αποδεκτή ημερομηνία για το πεδίο ΚΑΡΤΑ ΕΙΣΟΔΟΥ ΑΠΟ. Η εγγραφή θα καταχωρηθεί στη βάση χωρίς Κάρτα εισόδου";
        private const string CardCodeEndDate = "Βρέθηκε μη αποδεκτή ημερομηνία για το πεδίο ΚΑΡΤΑ ΕΙΣΟΔΟΥ ΕΩΣ. Η εγγραφή θα καταχωρηθεί στη βάση χωρίς Κάρτα εισόδου";
        private const string CardCodeEndDateNotValid = "H ημερομηνία της ΚΑΡΤΑ ΕΙΣΟΔΟΥ ΕΩΣ είναι μικρότερη από την ΚΑΡΤΑ ΕΙΣΟΔΟΥ ΑΠΟ. Η εγγραφή θα καταχωρηθεί στη βάση χωρίς Κάρτα εισόδου";
        private const string VardiesLegendExistsInDb = "Βρέθηκε ίδιος Κωδικός Ωραρίου στη βάση δεδομένων. Η εγγραφή δεν θα καταχωρηθεί στη βάση";
        private const string VardiesLegendExistsInList = "Βρέθηκε ίδιος Κωδικός Ωραρίου στη λίστα εισαγωγής. Η εγγραφή δεν θα καταχωρηθεί στη βάση";
        #endregion
        #region CONSTANTS_SQL_FIELD_NAMES
        /// <summary>
        /// Column names of the supplied table. DataRow's string indexer throws when a column is
        /// absent, so every column a routine reads must exist in Tables[0] for that table type;
        /// only vat is checked up front, by CheckSuppliedData, and only for cmp and employee.
        /// </summary>
        private const string csIS_MAIN = "is_main";
        private const string csCOD_YPOKAT = "cod_ypokat";
        private const string csNAME = "name";
        private const string csSURNAME = "surname";
        private const string csVAT = "vat";

        private const string csCMP = "cmp";
        private const string csCMP_KIND = "cmp_kind";
        private const string csCMP_NOMIKH_MORFH = "nomikh_morfh";
        private const string csPERIODOI_DATA = "periodoi_data";
        private const string csADMINISTRATION_SUB = "administration_sub";
        private const string csADMINISTRATION = "administration";
        private const string csVARDIES_LEGEND = "vardies_legend";
        private const string csEL_EPAGELM = "el_epagelm";
        private const string csEL_CMP = "el_cmp";
        
        
        private const string csXRISI = "xrisi";
        private const string csID_PERIODOS = "id_periodos";
        private const string csCNTR_HRDATE = "CNTR_HRDATE";
        private const string csEMPLOYEE = "employee";
        private const string csADEIES_DT = "adeies_dt";
        private const string csDef_COD_YPOKAT = "0000";
        private const string csDESCR = "descr";
        private const string csMainBranchDescr = "ΚΕΝΤΡΙΚΟ";
        private const string csOtherBranchDescr = "ΥΠΟΚΑΤΑΣΤΗΜΑ";
        private const string csBRTHDATE = "brthdate";
        private const string csHRDATE = "hrdate";
        private const string csFRDATE = "frdate";
        private const string csHMNIA_ANAGGELIAS = "hmnia_anaggelias";
        private const string csVAC_ST_DATE = "vac_st_date";
        private const string csVAC_END_DATE = "vac_end_date";
        private const string csILL_ST_DATE1 = "ill_st_date1";
        private const string csILL_END_DATE1 = "ill_end_date1";
        private const string csLOXIA_ST_DATE = "loxia_st_date";
        private const string csLOXIA_END_DATE = "loxia_end_date";
        private const string csPERIODOS_DATE = "periodos_date";
        private const string csSTART_DATE = "start_date";
        private const string csEND_DATE = "end_date";
        private const string csID_KPK = "id_kpk";
        private const string csID_EMP = "id_emp";
        private const string csID_CMP = "id_cmp";
        private const string csCOMMENTS = "comments";
        private const string csCODE = "code";
        /// <summary>
        /// The card's start date, end date and code are carried in the emerg_name, emerg_surname
        /// and emerg_relation columns; CheckEmployeeCardCode reads and rewrites these three
        /// together.
        /// </summary>
        private const string csCardCodeStart = "emerg_name";
        private const string csCardCodeEnd = "emerg_surname";
        private const string csCardCodeCode = "emerg_relation";
        private const string csISACTIVE = "isactive";
        private const string csYEXP = "yexp";
        private const string csWORKING_DAYS = "working_days"; 
        private const string csM_APODOXES = "m_apodoxes";
        private const string csSKRATISEIS_ERGAZ = "skratiseis_ergaz";
        private const string csSKRATISEIS_ERGAZ_LOIPA = "skratiseis_ergaz_loipa";
        private const string csFMY = "fmy";
        private const string csSKRATISEIS_ERGOD = "skratiseis_ergod";
        private const string csSKRATISEIS_ERGOD_LOIPA = "skratiseis_ergod_loipa";
        private const string csS_KOSTOS = "s_kostos";
        private const string csPLIROTEO = "pliroteo";
        private const string csVAC_DAYS = "vac_days";
        private const string csILL_DAYS1 = "ill_days1";
        private const string csILL_DAYS2 = "ill_days2";
        private const string csLOXIA_ASF1 = "loxia_asf1";
        private const string csLOXIA_ASF = "loxia_asf";
        private const string csILL_EPID = "ill_epid";
        private const string csLOXIA_EPID = "loxia_epid";
        private const string csLOXIA_NO_ASF = "loxia_no_asf";
        private const string csMEXP = "mexp";
        private const string csYEXP_ALL = "yexp_all";
        private const string csMEXP_ALL = "mexp_all";
        private const string csDEXP_ALL = "dexp_all";
        private const string csDEXP = "dexp";
        private const string csSALARY_AGREED = "salary_agreed";
        private const string csVAC_SUM_DAYS = "vac_sum_days";
        private const string csAMKA = "am_koin_asf";
        private const string csIDDATE = "iddate";
        private const string csPROSTHETES_SUM = "prosthetes_sum";
        private const string csPROSTHETES_SUM_NOKRAT = "prosthetes_sum_nokrat";
        private const string csEPID_ISOL = "epid_isol";
        private const string csEKMET_NYXTA = "ekmet_nyxta";
        private const string csEKMET_ARGIA = "ekmet_argia";
        private const string csEKMET_YPER = "ekmet_yper";
        private const string csID_KAD = "id_kad";
        private const string csID_KAD2 = "id_kad2";
        private const string csID_KAD3 = "id_kad3";
        private const string csID_KAD4 = "id_kad4";
        /// <summary>
        /// id_eid and id_eid2 to id_eid4 hold specialty codes. A new specialty's code and
        /// description arrive in kp_oaed and ar_mhtrwou for id_eid, and in ar_aner_alodap and
        /// oaed_program for id_eid2; CheckEmpSpecialties blanks these when an existing code is
        /// given and otherwise copies the new code into id_eid or id_eid2.
        /// </summary>
        private const string csEmpEidikotita = "id_eid";
        private const string csEmpKwdikosNeasEidikotitas = "kp_oaed";
        private const string csEmpPerigrafiNeasEidikotitas= "ar_mhtrwou";
        private const string csEmpEidikotita2KPK = "id_eid2";
        private const string csEmpEidikotita3KPK = "id_eid3";
        private const string csEmpEidikotita4KPK = "id_eid4";
        private const string csEmpKwdikosNeasEidikotitas2KPK = "ar_aner_alodap";
        private const string csEmpPerigrafiNeasEidikotitas2KPK = "oaed_program";
        /// <summary>
        /// id_kpk is reached through both csPaketoKalipsis and csID_KPK. For periodoi_data rows
        /// ValidatePERIODS reads the employee code from it and blanks it at the end; for employee
        /// rows CheckEmpPaketoKalipsis writes the looked-up package id into it.
        /// </summary>
        private const string csPaketoKalipsis = "id_kpk";
        /// <summary>
        /// When am_other holds "1" after trimming, CheckEmpPaketoKalipsis fills id_kpk from id_kad
        /// and id_eid; ar_vivl_anilik plays the same part for id_kpk2 from id_kad2 (or id_kad) and
        /// id_eid2. Any other value, "01" included, skips the lookup.
        /// </summary>
        private const string csYpolPaketouKalipsis = "am_other";
        private const string cs2oPaketoKalipsis = "id_kpk2";
        private const string cs3oPaketoKalipsis = "id_kpk3";
        private const string cs4oPaketoKalipsis = "id_kpk4";
        private const string csYpol2ouPaketouKalipsis = "ar_vivl_anilik";
        private const string csFMY_EKT_EISF = "fmy_ekt_eisf";
        private const string csTAXY_ERGAZ = "taxy_ergaz";
        private const string csTAXY_ERGOD = "taxy_ergod";
        private const string csSKRATISEIS_NON_MISTHOS_ERGAZ = "skratiseis_non_misthos_ergaz";
        private const string csSKRATISEIS_NON_MISTHOS = "skratiseis_non_misthos";
        private const string csID_CMP_BANKS = "id_cmp_banks";
        private const string csID_EL = "id_el";
        private const string csID_SXESH = "id_sxesh";
        private const string csIDSSADEIA = "idssadeia";

        #endregion
        #region CONSTANT_MESSAGE_FIELDS
        /// <summary>
        /// Display names substituted for {field} in the templates, so a message names the field by
        /// these texts rather than by its column name.
        /// </summary>
        private const string csSURNAME_MSG = "ΕΠΙΘΕΤΟ";
        private const string csNAME_MSG = "ΟΝΟΜΑ";
        private const string csCODE_MSG = "ΚΩΔΙΚΟΣ ΕΡΓΑΖΟΜΕΝΟΥ";
        private const string csCNTR_HRDATE_MSG = "ΗΜΕΡΟΜΗΝΙΑ ΠΡΟΣΛΗΨΗΣ ΣΤΗΝ ΕΙΔΙΚΟΤΗΤΑ";
        private const string csXRONIA_PROYPIRESIAS_EIDIKOTITAS_MSG = "ΧΡΟΝΙΑ ΠΡΟΫΠΗΡΕΣΙΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csMINES_PROYPIRESIAS_EIDIKOTITAS_MSG = "ΜΗΝΕΣ ΠΡΟΫΠΗΡΕΣΙΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csMERES_PROYPIRESIAS_EIDIKOTITAS_MSG = "ΜΕΡΕΣ ΠΡΟΫΠΗΡΕΣΙΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csXRONIA_PROYPIRESIAS_ALL_MSG = "ΧΡΟΝΙΑ ΠΡΟΫΠΗΡΕΣΙΑΣ ΑΝΕΞΑΡΤΗΤΩΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csMINES_PROYPIRESIAS_ALL_MSG = "ΜΗΝΕΣ ΠΡΟΫΠΗΡΕΣΙΑΣ ΑΝΕΞΑΡΤΗΤΩΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csMERES_PROYPIRESIAS_ALL_MSG = "ΜΕΡΕΣ ΠΡΟΫΠΗΡΕΣΙΑΣ ΑΝΕΞΑΡΤΗΤΩΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csXRISI_MSG = "ΧΡΗΣΗ";
        private const string csSALARY_AGREED_MSG = "ΣΥΜΦΩΝΗΘΕΙΣ ΜΙΣΘΟΣ";
        private const string csMIKTES_APODOXES_MSG = "ΜΙΚΤΕΣ ΑΠΟΔΟΧΕΣ";
        private const string csSKRATISEIS_ERGAZ_MSG = "ΣΥΝΟΛΟ ΚΡΑΤΗΣΕΩΝ ΙΚΑ ΕΡΓΑΖΟΜΕΝΟΥ";
        private const string csSKRATISEIS_ERGOD_MSG = "ΣΥΝΟΛΟ ΚΡΑΤΗΣΕΩΝ ΙΚΑ ΕΡΓΟΔΟΤΗ";
        private const string csSKRATISEIS_ERGAZ_LOIPA_MSG = "ΣΥΝΟΛΟ ΚΡΑΤΗΣΕΩΝ ΛΟΙΠΩΝ ΤΑΜΕΙΩΝ ΕΡΓΑΖΟΜΕΝΟΥ";
        private const string csSKRATISEIS_ERGOD_LOIPA_MSG = "ΣΥΝΟΛΟ ΚΡΑΤΗΣΕΩΝ ΛΟΙΠΩΝ ΤΑΜΕΙΩΝ ΕΡΓΟΔΟΤΗ";
        private const string csFMY_MSG = "ΦΜΥ";
        private const string csPLIROTEO_MSG = "ΠΛΗΡΩΤΕΟ ΠΟΣΟ";
        private const string csS_KOSTOS_MSG = "ΣΥΝΟΛΙΚΟ ΚΟΣΤΟΣ";
        private const string csWORKING_DAYS_MSG = "ΑΣΦΑΛΙΣΤΙΚΕΣ ΗΜΕΡΕΣ";
        private const string csVAC_DAYS_MSG = "ΑΡ.ΗΜΕΡΩΝ ΑΔΕΙΑΣ";
        private const string csVAC_SUM_DAYS_MSG = "ΗΜΕΡΕΣ ΑΔΕΙΑΣ ΑΝΑ ΕΤΟΣ";
        private const string csILL_DAYS1_MSG = "ΗΜΕΡΕΣ ΑΣΘΕΝΕΙΑΣ ΛΙΓΟΤΕΡΕΣ/ΙΣΕΣ ΜΕ 3";
        private const string csILL_DAYS2_MSG = "ΗΜΕΡΕΣ ΑΣΘΕΝΕΙΑΣ ΠΕΡΙΣΣΟΤΕΡΕΣ ΑΠΟ 3";
        private const string csLOXIA_ASF1_MSG = "ΗΜΕΡΕΣ ΛΟΧΕΙΑΣ ΛΙΓΟΤΕΡΕΣ/ΙΣΕΣ ΜΕ 3";
        private const string csLOXIA_ASF_MSG = "ΗΜΕΡΕΣ ΛΟΧΕΙΑΣ ΠΕΡΙΣΣΟΤΕΡΕΣ ΑΠΟ 3";
        private const string csILL_EPID_MSG = "ΕΠΙΔΟΜΑ ΙΚΑ";
        private const string csLOXIA_EPID_MSG = "ΕΠΙΔΟΜΑ ΙΚΑ ΛΟΧΕΙΑΣ";
        private const string csLOXIA_NO_ASF_MSG = "ΗΜΕΡΕΣ ΧΩΡΙΣ ΑΣΦΑΛΙΣΗ";
        private const string csFMY_EKT_EISF_MSG = "ΦΟΡΟΣ ΑΛΛΗΛΕΓΓΥΗΣ";
        private const string csTAXY_ERGAZ_MSG = "ΤΑΞΥ ΕΡΓΑΖΟΜΕΝΟΥ";
        private const string csTAXY_ERGOD_MSG = "ΤΑΞΥ ΕΡΓΟΔΟΤΗ";
        private const string csSKRATISEIS_NON_MISTHOS_ERGAZ_MSG = "ΜΗ ΜΙΣΘΟΔΟΤΙΚΩΝ ΕΡΓΑΖΟΜΕΝΟΥ";
        private const string csSKRATISEIS_NON_MISTHOS_MSG = "ΜΗ ΜΙΣΘΟΔΟΤΙΚΩΝ ΕΡΓΟΔΟΤΗ";
        private const string csHM_GENNISIS_MSG = "ΗΜ.ΓΕΝΝΗΣΕΩΣ";
        private const string csHM_PROSLIPSIS_MSG = "ΗΜ.ΠΡΟΣΛΗΨΗΣ";
        private const string csHM_APOLISIS_MSG = "ΗΜ.ΑΠΟΛΥΣΗΣ";
        private const string csHM_ANNAGELIAS_MSG = "ΗΜ.ΑΝΑΓΓΕΛΙΑΣ ΣΕ ΟΑΕΔ";
        private const string csHM_ENARKSIS_ADEIAS_MSG = "ΗΜ.ΕΝΑΡΞΗΣ ΑΔΕΙΑΣ";
        private const string csHM_LIKSIS_ADEIAS_MSG = "ΗΜ.ΛΗΞΗΣ ΑΔΕΙΑΣ";
        private const string csHM_ENARKSIS_ASTHENIAS_MSG = "ΗΜ.ΕΝΑΡΞΗΣ ΑΣΘΕΝΕΙΑΣ";
        private const string csHM_LIKSIS_ASTHENIAS_MSG = "ΗΜ.ΛΗΞΗΣ ΑΣΘΕΝΕΙΑΣ";
        private const string csHM_ENARKSIS_LOXEIAS_MSG = "ΗΜ.ΕΝΑΡΞΗΣ ΛΟΧΕΙΑΣ";
        private const string csHM_LIKSIS_LOXEIAS_MSG = "ΗΜ.ΛΗΞΗΣ ΛΟΧΕΙΑΣ";
        private const string csHM_MISTH_PERIODOU_MSG = "ΗΜ.ΜΙΣΘΟΔΟΤΙΚΗΣ ΠΕΡΙΟΔΟΥ";
        private const string csAMKA_MSG = "ΑΜΚΑ";
        private const string csIDDATE_MSG = "ΗΜ.ΕΚΔΟΣΗΣ";
        private const string csPROSTHETES_SUM_MSG = "ΠΡΟΣΘΕΤΕΣ ΑΠΟΔΟΧΕΣ";
        private const string csPROSTHETES_SUM_NOKRAT_MSG = "ΠΡΟΣΘΕΤΕΣ ΧΩΡΙΣ ΑΣΦ.ΚΡΑΤΗΣΕΙΣ";
        private const string csEPID_ISOL_MSG = "ΕΠΙΔΟΜΑ ΙΣΟΛΟΓΙΣΜΟΥ";
        private const string csEKMET_NYXTA_MSG = "ΝΥΧΤΕΡΙΝΑ";
        private const string csEKMET_ARGIA_MSG = "ΚΥΡΙΑΚΗ / ΑΡΓΙΑ";
        private const string csEKMET_YPER_MSG = "ΥΠΕΡΕΡΓΑΣΙΑ / ΥΠΕΡΩΡΙΕΣ";
        private const string csID_KAD_MSG = "ΚΑΔ ΕΤΑΙΡΙΑΣ";
        private const string csEmpEidikotita_Msg = "ΕΙΔΙΚΟΤΗΤΑ";
        private const string csEmpKwdikosNeasEidikotitas_Msg = "ΚΩΔΙΚΟΣ ΝΕΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csEmpPerigrafiNeasEidikotitas_Msg = "ΠΕΡΙΓΡΑΦΗ ΝΕΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
        private const string csEmpEidikotita2KPK_Msg = "ΕΙΔΙΚΟΤΗΤΑ 2ου ΚΠΚ";
        private const string csEmpKwdikosNeasEidikotitas2KPK_Msg = "ΚΩΔΙΚΟΣ ΝΕΑΣ ΕΙΔΙΚΟΤΗΤΑΣ 2ου ΚΠΚ";
        private const string csEmpPerigrafiNeasEidikotitas2KPK_Msg = "ΠΕΡΙΓΡΑΦΗ ΝΕΑΣ ΕΙΔΙΚΟΤΗΤΑΣ 2ου ΚΠΚ";


        /// <summary>
        /// For administration and administration_sub rows the code is the only required field;
        /// id_admin and id_admins are not taken from the input but overwritten with numbers derived
        /// from the database.
        /// </summary>
        private const string csAdministrationSub_ID_Admins = "id_admins";
        private const string csAdministrationSub_Code = "code";
        private const string csAdministrationSub_Descr = "descr";

        private const string csAdministrationSub_Code_MSG = "ΚΩΔΙΚΟΣ";
        private const string csAdministrationSub_Descr_MSG = "ΠΕΡΙΓΡΑΦΗ";

        private const string csAdministration_ID_Admin = "id_admin";
        private const string csAdministration_Code = "code";
        private const string csAdministration_Descr = "descr";

        private const string csAdministration_Code_MSG = "ΚΩΔΙΚΟΣ";
        private const string csAdministration_Descr_MSG = "ΠΕΡΙΓΡΑΦΗ";

        /// <summary>
        /// Of the vardies_legend columns only legend is checked, for presence and uniqueness;
        /// schedule, time_break and time_off pass through untouched.
        /// </summary>
        private const string csVARDIES_LEGEND_Legend = "legend";
        private const string csVARDIES_LEGEND_Schedule = "schedule";
        private const string csVARDIES_LEGEND_TimeBreak = "time_break";
        private const string csVARDIES_LEGEND_TimeOff = "time_off";

        private const string csVARDIES_LEGEND_Legend_MSG = "ΚΩΔΙΚΟΣ";
        private const string csVARDIES_LEGEND_Schedule_MSG = "ΠΕΡΙΓΡΑΦΗ";
        private const string csVARDIES_LEGEND_TimeBreak_MSG = "ΔΙΑΛΛΕΙΜΑ";
        private const string csVARDIES_LEGEND_TimeOff_MSG = "ΡΕΠΟ";
        #endregion
        #region CONSTANT_QUERY_STRINGS
        /// <summary>
        /// Most templates below wrap their test in if/else or a declared variable so that one
        /// integer comes back, because ReturnQueryValue casts ExecuteScalar's result to int and
        /// turns no row, NULL or another type into a PluginException. Placeholders are filled with
        /// string.Replace: quoted ones with SqlText output, unquoted ones with SqlNumber output or
        /// a value that has just converted to an integer.
        /// </summary>
        private const string csSelectCompaniesFromCMPSQLQuery = "if exists (select name, vat from cmp where name = '{name}' and vat = {vat})                                \r\n" +
                                                                 "    select 1              \r\n" +
                                                                 "else                      \r\n" +
                                                                 "    select 0";

        /// <summary>
        /// Branch lookup by company name and vat. The subquery must yield at most one id_cmp for
        /// the pair, since = against a multi-row subquery raises an SQL error, which
        /// ReturnQueryValue turns into a PluginException and IsCompanyBranchIDInDB turns into
        /// false.
        /// </summary>
        private const string csSelectBranchIDsForCompSQLQuery = "if exists (select cod_ypokat from cmp_ypokat                        \r\n" +
                                                                 "    where id_cmp =  (select id_cmp         \r\n" +
                                                                 "                     from cmp              \r\n" +
                                                                 "                     where name = '{name}' \r\n" +
                                                                 "                     and vat = {vat})      \r\n" +
                                                                 "    and cod_ypokat = '{branch_id}')        \r\n" +
                                                                 "                                          \r\n" +
                                                                 "    select 1                           \r\n" +
                                                                 "else                                       \r\n" +
                                                                 "    select 0";


        /// <summary>
        /// Fallback employee lookup: the employee with this code who has a periodoi_data row with
        /// xrisi 0 and id_periodos 0 for the company and branch, preferring the higher ACTIVE_CARD;
        /// -1 when there is none.
        /// </summary>
        private const string csSelectEmpIDSQLQueryFromCode = "declare @id_emp int; \r\n"+
                                                             "select top 1 @id_emp = e.id_emp from employee e \r\n" +
                                                             "join periodoi_data pd on pd.id_emp = e.id_emp \r\n" +
                                                             "where e.code = '{code}' and pd.id_cmp = {id_cmp} and pd.cod_ypokat = '{cod_ypokat}'\r\n" +
                                                             "and  pd.xrisi = 0 and pd.id_periodos = 0\r\n" +
                                                             "order by e.ACTIVE_CARD desc; \r\n" +
                                                             "if @id_emp is not null \r\n" +
                                                             "   select @id_emp \r\n" +
                                                             "else \r\n" +
                                                             "   select -1";

        /// <summary>
        /// Same candidates as the fallback, ranked by how the period date fits their employment: 4
        /// when it lies between HRDATE and FRDATE (a far-future date replaces a null FRDATE), 3
        /// when it lies between HRDATE and the last day of FRDATE's month, 2 or 1 for id_periodos
        /// 14 or 13 when FRDATE falls in the stated part of xrisi, else 0. Ties go to ACTIVE_CARD,
        /// FRDATE, then id_emp, all descending. Example: FRDATE the 15th of March, period date the
        /// 31st of March: rank 3.
        /// </summary>
        private const string csSelectEmpIDSQLQueryFromCodeHRDateFRdate = "declare @id_emp int; \r\n" + 
                                                                         "select top 1 @id_emp = e.id_emp from employee e \r\n" + 
                                                                         "join periodoi_data pd on pd.id_emp = e.id_emp and pd.xrisi = 0 and pd.id_periodos = 0\r\n" +
                                                                         "where e.code = '{code}' and pd.id_cmp = {id_cmp} and pd.cod_ypokat = '{cod_ypokat}'\r\n" +
                                                                         "order by \r\n" + 
                                                                         " CASE \r\n" + 
                                                                         "    WHEN '{periodos_date}' between e.HRDATE and isnull(e.FRDATE,'2070-12-31') then 4 \r\n" +
                                                                         "    WHEN '{periodos_date}' between e.HRDATE and isnull(DATEADD(D,-1,DATEADD(MM, DATEDIFF(M,0,e.FRDATE)+1,0)),'2070-12-31') then 3 \r\n" +
                                                                         "	WHEN {id_periodos} = 14 and e.FRDATE is not null and e.FRDATE between '{xrisi}-01-01' and  '{xrisi}-04-30' then 2\r\n" +
                                                                         "	WHEN {id_periodos} = 13 and e.FRDATE is not null and e.FRDATE between '{xrisi}-05-01' and  '{xrisi}-12-31' then 1\r\n" +
                                                                         "    else 0 end desc,\r\n" +
                                                                         " e.ACTIVE_CARD desc, e.FRDATE desc, e.id_emp desc; \r\n" + 
                                                                         "if @id_emp is not null \r\n" +
                                                                         "   select @id_emp \r\n" +
                                                                         "else \r\n" +
                                                                         "   select -1";

        /// <summary>
        /// Returns 1 when the employee has any periodoi_data row for the company and branch, else
        /// 0; IsEmpRegForCmpAndBranch treats anything but 1 as not registered.
        /// </summary>
        private const string csSelectEmpFromCmpAndBranch = "if exists (select id_emp from periodoi_data where id_emp = {id_emp} and id_cmp = {id_cmp} and cod_ypokat = '{cod_ypokat}')                                                  \r\n" +
                                                            "    select 1                               \r\n" +
                                                            "else                                       \r\n" +
                                                            "    select 0";

        /// <summary>
        /// Not wrapped like the others: it yields the hrdate cell itself or no row, so it goes
        /// through ReturnQueryObject, which returns the first cell or null.
        /// </summary>
        private const string csSelectHRDateFromIDEmp = "select hrdate from employee where id_emp = {id_emp}";
        /// <summary>
        /// Company existence by id, 1 or 0; callers test for a result below 1.
        /// </summary>
        private const string csSelectCmpFromDB = "if exists (select id_cmp from cmp where id_cmp = {id_cmp}) \r\n" +
                                                 "    select 1 \t\t\t     \r\n" +
                                                 "else\r\n" +
                                                 "    select 0";
        /// <summary>
        /// 1 when cod_ypokat exists under the company in cmp_ypokat, else 0.
        /// </summary>
        private const string csSelectCodYpokatForCmp = "if exists (select cod_ypokat from cmp_ypokat where id_cmp = {id_cmp} and cod_ypokat = '{cod_ypokat}') \r\n" +
                                                       "    select 1\r\n" + 
                                                       "else \r\n" +
                                                       "    select 0";
        /// <summary>
        /// 1 when the KAD number is found in DN_KAD or DN_KAD_EXTRA, else -1. The number is
        /// inserted as typed because the caller only takes this path after Convert.ToInt32 accepted
        /// it.
        /// </summary>
        private const string csCheckIfKADNumExists = "if exists (select 1 from DN_KAD where id_kad = {id_kad})\r\n" + 
                                                     "    select 1 \r\n" +
                                                     "else if exists (select 1 from DN_KAD_EXTRA where id_kad = {id_kad})\r\n" +
                                                     "    select 1 \r\n" +
                                                     "else\r\n" +
                                                     "    select -1 ";
        /// <summary>
        /// Counts periodoi_data rows with ek_met = 1 for the employee code, company, period and
        /// xrisi. CheckAdeies runs csGetAdeiesEmp only when this count is exactly 1, so that bare
        /// select returns a single id_emp.
        /// </summary>
        private const string csCheckAdeiesEmp = @"select count(*) from periodoi_data pd
inner join employee e on e.id_emp = pd.id_emp
where pd.ek_met = 1
and e.code = '{emp_code}'
and pd.id_cmp = {id_cmp}
and pd.id_periodos = {id_periodos}
and pd.xrisi = {xrisi}
";
        private const string csGetAdeiesEmp = @"select pd.id_emp from periodoi_data pd
inner join employee e on e.id_emp = pd.id_emp
where pd.ek_met = 1
and e.code = '{emp_code}'
and pd.id_cmp = {id_cmp}
and pd.id_periodos = {id_periodos}
and pd.xrisi = {xrisi}
";
        /// <summary>
        /// Resolves a KAD description to its id: dn_kad is searched first, dn_kad_extra only when
        /// nothing matched there; -1 when neither matches. descr is converted to varchar(255) for
        /// the comparison.
        /// </summary>
        private const string csCheckIfKADDescrExists = "declare @id_kad int; \r\n" +
                                                        "select @id_kad = id_kad from dn_kad where convert(varchar(255),descr) = '{kad_descr}'; \r\n" +
                                                        "if (@id_kad) is null \r\n" +
                                                        "begin \r\n" +
                                                        "   select @id_kad = id_kad from dn_kad_extra where convert(varchar(255),descr) = '{kad_descr}'; \r\n" +
                                                        "end \r\n" +
                                                        "if (@id_kad) is not null \r\n" +
                                                        "    select @id_kad; \r\n" +
                                                        "else \r\n" +
                                                        "   select -1; ";

        /// <summary>
        /// Returns the id_kpk that dn_kadeidkpk pairs with this KAD and specialty, or -1 when the
        /// pair is not listed.
        /// </summary>
        private const string csGetPaketoKalipsisCode = "declare @id_kpk int;\r\n" +
                                                         "select @id_kpk = id_kpk from dn_kadeidkpk where id_kad = {id_kad} and id_eid = {id_eid}; \r\n" +
                                                         "if (@id_kpk) is not null \r\n" +
                                                         "    select @id_kpk; \r\n" +
                                                         "else \r\n" +
                                                         "    select -1; \r\n";

        /// <summary>
        /// Returns 1 when the specialty is allowed: either dn_kadeidkpk pairs it with this KAD and
        /// it exists in dn_eid, or it appears in dn_eid_extra, whose half of the union ignores the
        /// KAD. So a specialty listed only in dn_eid_extra passes with any KAD, while one listed in
        /// dn_eid passes only for KADs it is paired with. Otherwise -1.
        /// </summary>
        private const string csIsEIDValidForCMPKAD = "if exists (\r\n" +
                                                        "	select 1 from \r\n" +
                                                        "	(\r\n" +
                                                        "		(select dn_kadeidkpk.id_kad,dn_kadeidkpk.id_eid\r\n" +
                                                        "		from dn_kadeidkpk,dn_eid\r\n" +
                                                        "		where dn_kadeidkpk.id_kad= {id_kad}\r\n" +
                                                        "			and dn_eid.id_eid = dn_kadeidkpk.id_eid\r\n" +
                                                        "		)\r\n" +
                                                        "		UNION\r\n" +
                                                        "		(select -1 as id_kad,id_eid as descr\r\n" +
                                                        "		from dn_eid_extra\r\n" +
                                                        "		)\r\n" +
                                                        "	) v where id_eid = {id_eid}\r\n" +
                                                        ") \r\n" +
                                                        "select 1;\r\n" +
                                                        "else\r\n" +
                                                        "select -1;\r\n";

        /// <summary>
        /// Next id for administration_sub: the highest id_admins plus one, or 1 for an empty table.
        /// The administration query below does the same with id_admin.
        /// </summary>
        private const string csGetNextAdministrationSub_IdAdmin = "declare @cnt int;\r\n" +
                                                                  "select top(1) @cnt = id_admins from administration_sub order by id_admins desc; \r\n" +
                                                                  "if (@cnt is null)\r\n" +
                                                                  "    select 1;\r\n" +
                                                                  "else\r\n" +
                                                                  "    select @cnt + 1;\r\n";
        private const string csGetNextAdministration_IdAdmin = "declare @cnt int;\r\n" +
                                                                  "select top(1) @cnt = id_admin from administration order by id_admin desc; \r\n" +
                                                                  "if (@cnt is null)\r\n" +
                                                                  "    select 1;\r\n" +
                                                                  "else\r\n" +
                                                                  "    select @cnt + 1;\r\n"; 

        /// <summary>
        /// Returns the BANK_ID that CMP_BANKS_DTL records for this company and account id, or -1
        /// when the company has no such account.
        /// </summary>
        private const string csCheckIfBankCodeBelongsToCMP = "if exists (select id_cmp, id_cmp_banks from CMP_BANKS_DTL where id_cmp = {id_cmp} and id_cmp_banks = {id_cmp_banks})\r\n" +
                                                                "    select BANK_ID from CMP_BANKS_DTL where id_cmp = {id_cmp} and id_cmp_banks = {id_cmp_banks}\r\n" +
                                                                "else\r\n" +
                                                                "    select -1 ";
        /// <summary>
        /// Inverted codes: -1 when the collaborator is already linked to the company with this
        /// id_sxesh, 1 when the link is new.
        /// </summary>
        private const string csCheckIfElEpagelExistsToCmp = "if exists (select 1 from el_cmp where id_cmp = {id_cmp} and id_el = {id_el} and id_sxesh = {id_sxesh})\r\n" +
                                                                "    select -1\r\n" +
                                                                "else\r\n" +
                                                                "    select 1 ";
        /// <summary>
        /// 1 when the category id is allowed for this id_sxesh in its table, else -1; the ORISTIKI
        /// query below follows the same pattern.
        /// </summary>
        private const string csCheckElCategoryProsorini = "if exists (select 1 from EL_CATEGORY_PROSORINI where id_sxesh = {id_sxesh} and id = {id_category})\r\n" +
                                                                "    select 1\r\n" +
                                                                "else\r\n" +
                                                                "    select -1 ";
        private const string csCheckElCategoryOristiki = "if exists (select 1 from EL_CATEGORY_ORISTIKI where id_sxesh = {id_sxesh} and id = {id_category_orist})\r\n" +
                                                                "    select 1\r\n" +
                                                                "else\r\n" +
                                                                "    select -1 ";
        /// <summary>
        /// 1 when the legend already exists in VARDIES_LEGEND, else -1.
        /// </summary>
        private const string csCheckVardiesLegend = "if exists (select 1 from VARDIES_LEGEND where LEGEND = '{LEGEND}')\r\n" +
                                                                "    select 1\r\n" +
                                                                "else\r\n" +
                                                                "    select -1 ";
        #endregion
        /// <summary>
        /// Input DataSet. Every routine works on Tables[0] and edits its cells in place, so after
        /// Validate the caller sees normalised dates, resolved ids and, for periodoi_data, merged
        /// rows.
        /// </summary>
        private System.Data.DataSet data;
		private string dbConnectionStr;
		private string relatedDBTable;
		private string info;
        private string logistPlanType;
        private string logistAnalyticPlanType;
		/// <summary>
		/// Cleared at the start of Validate and set only in its catch blocks, so it tells a run
		/// ended by an exception from one that merely produced row messages.
		/// </summary>
		private bool  abortAfterExecution;
		private ArrayList postDDLs;
		private ArrayList preDDLs;
        private ArrayList afterDDLs;
		/// <summary>
		/// Row index mapped to an ArrayList of PluginMessage. It may be null until AddMessage
		/// creates it, and MoveRowMessages replaces it with a re-keyed copy, which is why every
		/// Check* method takes it by ref and is called with ref messages: the replacement reaches
		/// this field. Validate does not clear it, so findings from an earlier run on the same
		/// instance remain.
		/// </summary>
		private SortedList messages;
		public DataSet Data
		{
			get
			{
				return data;
			}
			set
			{               
				data = value;
			}
		}
		public string RelatedDBTable
		{
			get
			{
				return relatedDBTable;
			}
			set
			{
				relatedDBTable = value;
			}
		}
		public string ConnectionString
		{
			get
			{
				return dbConnectionStr;
			}
			set
			{
				dbConnectionStr = value;
			}
		}
        public string LogistPlanType
        {
            get
            {
                return logistPlanType;
            }
            set
            {
                logistPlanType = value;
            }
        }
        public string LogistAnalyticPlanType
        {
            get
            {
                return logistAnalyticPlanType;
            }
            set
            {
                logistAnalyticPlanType = value;
            }
        }
		public string Info
		{
			get
			{
				return info;
			}
            set
            {
                info = value;
            }
		}
		public bool AbortAfterExecution
		{
			get
			{
				return abortAfterExecution;
			}
			set
			{
				abortAfterExecution = value;
			}
		}
        public ArrayList PostDDLs
		{
			get
			{
				return  postDDLs;
			}
			set
			{
				postDDLs = value;
			}
		}
        public ArrayList PreDDLs
		{
			get
			{
				return  preDDLs;
			}
			set
			{
				preDDLs = value;            
			}
		}
        public ArrayList AfterDDLs
        {
            get
            {
                return afterDDLs;
            }
            set
            {
                afterDDLs = value;
            }
        }
		public SortedList Messages
		{
			get
			{
				return messages;
			}
			set
			{
				messages = value;
			}
		}
		/// <summary>
		/// Runs one pass for the table named in RelatedDBTable. Row findings land in Messages and
		/// do not stop the run; exceptions do, and leave AbortAfterExecution true.
		/// </summary>
		public void Validate()
		{            
			try
			{				
				// Reset here so a flag left by an earlier failed run on the same instance does not
				// carry over.
				abortAfterExecution = false;
                // The plugin supports multiple tables
				CheckSuppliedData(Data, dbConnectionStr, relatedDBTable);          
				
                // do Validation based on table
                switch (relatedDBTable.ToLower())
                {
                    // CheckSuppliedData has already thrown for any other table name, so the switch
                    // needs no default branch.
                    case csCMP: // CMP                                    
                        ValidateCMP();
                        break;
                    case csEMPLOYEE: // Employee                                    
                        ValidateEMPLOYEE();
                        break;
                    case csPERIODOI_DATA: // periodoi_data                        
                        ValidatePERIODS();
                        break;
                    case csADMINISTRATION: // Administration                                    
                        ValidateADMINISTRATION();
                        break;
                   case csADMINISTRATION_SUB: // Administration_sub                                    
                        ValidateADMINISTRATION_SUB();
                        break;
                    case csVARDIES_LEGEND: // Vardies_legend                                    
                        ValidateVARDIES_LEGEND();
                        break;
                    case csEL_EPAGELM: // El_epagelm                                    
                        ValidateEL_EPAGELM();
                        break;
                    case csEL_CMP: // El_cmp                                    
                        ValidateEL_CMP();
                        break;
                    case csADEIES_DT: // adeies_dt
                        ValidateADEIES_DT();
                        break;
                }
			}
			catch(PluginInterfaceNS.PluginException ex)
			{
				// A PluginException keeps its own message and is passed on with only the abort
				// flag raised.
				abortAfterExecution = true;
                throw ex;
			}
			catch (Exception ex)
			{
                // Anything else, such as a DataRow indexer error for an absent column or a
                // conversion failure outside a step's own catch, is wrapped with ErrorOccurredMsg,
                // keeping the original as the inner exception.
                abortAfterExecution = true;
				throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
			}
		}
        #region VALIDATE_METHODS
        /// <summary>
        /// Rejects runs that cannot proceed: no DataSet, an empty connection string, no table name,
        /// or a table name outside the nine that Validate handles. Only the input is lowercased for
        /// the comparison, so the table-name constants must stay lowercase.
        /// </summary>
        private void CheckSuppliedData(System.Data.DataSet suppliedDataset, string connStr, string relatedDBTbl)
        {
            // A DataSet with no tables makes Tables[0] throw here rather than reach the throw
            // below; Validate then reports it with ErrorOccurredMsg.
            if (suppliedDataset == null || suppliedDataset.Tables == null || suppliedDataset.Tables[0].Columns == null || suppliedDataset.Tables[0].Rows == null)
                throw new PluginInterfaceNS.PluginException(InvalidTableSuppliedErrorMsg);

            if (connStr == null || connStr.Length == 0)
                throw new PluginInterfaceNS.PluginException(EmptyDBConnectionStrErrorMsg);

            if (relatedDBTbl == null)
                throw new PluginInterfaceNS.PluginException(EmptyRelatedDBTableErrorMsg);

            // Only cmp and employee need vat up front; the empty branches below accept the
            // remaining table names without further checks.
            if (relatedDBTbl.ToLower() == csCMP)
            {
                if (!suppliedDataset.Tables[0].Columns.Contains(csVAT))
                    throw new PluginInterfaceNS.PluginException(string.Format(InvalidTableColumnErrorMsg,csVAT));
            }
            else if (relatedDBTbl.ToLower() == csEMPLOYEE)
            {
                if (!suppliedDataset.Tables[0].Columns.Contains(csVAT))
                    throw new PluginInterfaceNS.PluginException(string.Format(InvalidTableColumnErrorMsg,csVAT));
            }
            else if (relatedDBTbl.ToLower() == csPERIODOI_DATA)
            {
            }
            else if (relatedDBTbl.ToLower() == csADMINISTRATION)
            {
            }
            else if (relatedDBTbl.ToLower() == csADMINISTRATION_SUB)
            {
            }
            else if (relatedDBTbl.ToLower() == csVARDIES_LEGEND)
            {
            }
            else if (relatedDBTbl.ToLower() == csEL_EPAGELM)
            {
            }
            else if (relatedDBTbl.ToLower() == csEL_CMP)
            {
            }
            else if (relatedDBTbl.ToLower() == csADEIES_DT)
            {
            }
            else
                throw new PluginInterfaceNS.PluginException(RelatedDBTableNotSupportedMsg);                 
        }
        /// <summary>
        /// Company steps. The vat check and CheckMainBranchExistsAndUnique must precede
        /// CheckBranchIDUnique, which treats a main row carrying any Error message as unusable and
        /// then reports that company's branches too. CheckBranchDescription only adds warnings,
        /// which do not count as errors there.
        /// </summary>
        private void ValidateCMP()
        {
            CheckAndReplaceCMPInvalidAFM(data.Tables[0], csVAT, ref messages);
            CheckBranchDescription(data.Tables[0], ref messages);
            CheckMainBranchExistsAndUnique(data.Tables[0], ref messages);
            CheckBranchIDUnique(data.Tables[0], ref messages);
            CheckCmpLegalForm(data.Tables[0], ref messages);
        }
        /// <summary>
        /// Employee steps run in a dependent order. CheckKADAssignedToCMP turns KAD descriptions
        /// into ids before CheckEmpSpecialties and CheckEmpPaketoKalipsis use them as numbers, and
        /// the specialty step copies new codes into id_eid before the package lookup reads it.
        /// Dates are normalised before FixIsActiveField, so an invalid frdate has been blanked by
        /// then. FixIsActiveField ends with AcceptChanges, so only CheckEmployeeCardCode's edits
        /// remain pending afterwards.
        /// </summary>
        private void ValidateEMPLOYEE()
        {
            CheckEmployeeDataFormat(data.Tables[0], ref messages);
            CheckCmpAndBranchIDExistInDB(data.Tables[0], ref messages);
            CheckAndReplaceEMPLOYEEInvalidAFM(data.Tables[0], csVAT, ref messages);            
            CheckKADAssignedToCMP(data.Tables[0], ref messages);
            CheckEmpSpecialties(data.Tables[0], ref messages);
            CheckEmpPaketoKalipsis(data.Tables[0], ref messages);
            ProcessDateTimeFields(csEMPLOYEE, data.Tables[0], ref messages);
            CheckBANKSAssignedToCMP(data.Tables[0], "bank_id", ref messages);

            FixIsActiveField(data.Tables[0], ref messages);
            CheckEmployeeCardCode(data.Tables[0], ref messages);
        }
        /// <summary>
        /// Period rows: format and company/branch checks, then an id_emp per row resolved from the
        /// employee code, then date processing, which needs that id_emp for hire-date lookups, then
        /// merging of rows for the same employee and period, and finally clearing id_kpk. Rows that
        /// already carry errors are not dropped and take part in every later step.
        /// </summary>
        private void ValidatePERIODS()
        {
            int id_emp = 0;
            string emp_not_regForCmpAndBranch;

            CheckPeriodsDataFormat(data.Tables[0], ref messages);
            CheckCmpAndBranchIDExistInDB(data.Tables[0], ref messages);

            DataTable tbl = data.Tables[0];
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // The row's id_kpk value is passed as the employee code, and the same value is
                // substituted for {code} in the messages here and in ProcessDateTimeFields. The
                // period date is read as typed, before ProcessDateTimeFields normalises or fills
                // it.
                id_emp = CheckEmpAgainstCmpBranchPerDate(tbl.Rows[i][csID_KPK].ToString().Trim(), 
                                                         tbl.Rows[i][csID_CMP].ToString().Trim(),
                                                         tbl.Rows[i][csCOD_YPOKAT].ToString().Trim(),
                                                         tbl.Rows[i][csXRISI].ToString().Trim(),
                                                         tbl.Rows[i][csID_PERIODOS].ToString().Trim(),
                                                         tbl.Rows[i][csPERIODOS_DATE].ToString().Trim());
                
                // No employee found: the row gets an error and keeps whatever id_emp it was
                // supplied with, which is then used for its hire-date lookup and for grouping in
                // JoinPeriodsIfNeeded.
                if (id_emp < 0)
                {
                    emp_not_regForCmpAndBranch = EmployeeNotRegForCmpAndBranchMsg.Replace("{code}",tbl.Rows[i][csID_KPK].ToString());
                    emp_not_regForCmpAndBranch = emp_not_regForCmpAndBranch.Replace("{cod_ypokat}",tbl.Rows[i][csCOD_YPOKAT].ToString());
                    AddMessage(ref messages, i, new PluginMessage(emp_not_regForCmpAndBranch, PluginMessage.Message_Type.Error, i));
                    continue;
                }    
                else
                    tbl.Rows[i][csID_EMP] = id_emp;
            }                   

            // Dates are processed before merging so that JoinPeriodsIfNeeded compares normalised
            // periodos_date values when it picks the surviving row.
            ProcessDateTimeFields(csPERIODOI_DATA, data.Tables[0], ref messages);
            JoinPeriodsIfNeeded(data.Tables[0], ref messages);
            // id_kpk is blanked on every row only after the lookups and messages above have used
            // it as the employee code.
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                tbl.Rows[i]["id_kpk"] = string.Empty;
            }
        }
        /// <summary>
        /// Checks codes, then numbers the rows from the database's highest id_admin.
        /// </summary>
        private void ValidateADMINISTRATION()
        {
            DataTable tbl = data.Tables[0];
            CheckAdministrationDataFormat(tbl, ref messages);
            // Read once before the loop, so ids are handed out consecutively in row order: with a
            // highest id_admin of 7 and three rows, they get 8, 9 and 10. Rows flagged for an
            // empty code still take a number.
            int cnt = ReturnQueryValue(dbConnectionStr, csGetNextAdministration_IdAdmin);
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                tbl.Rows[i][csAdministration_ID_Admin] = cnt;
                cnt++;
            }
        }
        private void CheckAdministrationDataFormat(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // DataRow cells hold DBNull.Value rather than null for absent values; DBNull's
                // ToString gives an empty string, so the Length test is what catches them.
                if (tbl.Rows[i][csAdministration_Code] == null || tbl.Rows[i][csAdministration_Code].ToString().Trim().Length == 0)
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}",csAdministration_Code_MSG), PluginMessage.Message_Type.Error, i));
            }
        }
        /// <summary>
        /// Same pattern as ValidateADMINISTRATION for administration_sub, numbering id_admins from
        /// the highest existing id_admins plus one.
        /// </summary>
        private void ValidateADMINISTRATION_SUB()
        {
            DataTable tbl = data.Tables[0];
            CheckAdministrationSubDataFormat(tbl, ref messages);
            int cnt = ReturnQueryValue(dbConnectionStr, csGetNextAdministrationSub_IdAdmin);
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                tbl.Rows[i][csAdministrationSub_ID_Admins] = cnt;
                cnt++;
            }
        }
        private void CheckAdministrationSubDataFormat(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                if (tbl.Rows[i][csAdministrationSub_Code] == null || tbl.Rows[i][csAdministrationSub_Code].ToString().Trim().Length == 0)
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}",csAdministrationSub_Code_MSG), PluginMessage.Message_Type.Error, i));
            }
        }
        //VARDIES_LEGEND
        private void ValidateVARDIES_LEGEND()
        {
            DataTable tbl = data.Tables[0];
            CheckVARDIES_LEGENDDataFormat(tbl, ref messages);
            CheckVardiesLegendPrimaryKey(tbl, ref messages);
         
        }
        /// <summary>
        /// Rows without a legend get an error here and are skipped by the uniqueness check that
        /// follows.
        /// </summary>
        private void CheckVARDIES_LEGENDDataFormat(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                if (tbl.Rows[i][csVARDIES_LEGEND_Legend] == null || tbl.Rows[i][csVARDIES_LEGEND_Legend].ToString().Trim().Length == 0)
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csVARDIES_LEGEND_Legend_MSG), PluginMessage.Message_Type.Error, i));
            }
        }
        /// <summary>
        /// For el_epagelm only the vat is examined, with the employee rules: an invalid or blank
        /// vat is cleared, with a warning for an invalid one.
        /// </summary>
        private void ValidateEL_EPAGELM()
        {
            DataTable tbl = data.Tables[0];
            CheckAndReplaceEMPLOYEEInvalidAFM(tbl, csVAT, ref messages);  
        }
        /// <summary>
        /// Collaborator-company links: the link must be new, the FMY categories must fit the
        /// relation, and any charged account must belong to the company with the stated bank, read
        /// from the bank column.
        /// </summary>
        private void ValidateEL_CMP()
        {
            DataTable tbl = data.Tables[0];
            CheckIfElEpagelExistsToCmp(tbl, ref messages);
            CheckElEpagelFmyCategory(tbl, ref messages);
            CheckBANKSAssignedToCMP(tbl, "bank", ref messages);
        }
        /// <summary>
        /// Dates are normalised first because CheckAdeies converts start_date and end_date again
        /// without a guard.
        /// </summary>
        private void ValidateADEIES_DT()
        {
            DataTable tbl = data.Tables[0];
            ProcessDateTimeFields(csADEIES_DT, tbl, ref messages);
            CheckAdeies(tbl, ref messages);
        }
        /// <summary>
        /// Flags legends that already exist in the database or occur more than once in the supplied
        /// rows. Any exception, including a database failure, ends the run.
        /// </summary>
        private void CheckVardiesLegendPrimaryKey(DataTable tbl, ref SortedList messages)
        {
            string query = null;
            string VardiesLegend = null;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    query = null;
                    VardiesLegend = tbl.Rows[i][csVARDIES_LEGEND_Legend].ToString().Trim(); //LEGEND
                    if (VardiesLegend != null && VardiesLegend.Trim().Length > 0)
                    {
                        query = csCheckVardiesLegend;
                        query = query.Replace("{LEGEND}", SqlText(VardiesLegend));
                        
                        // A legend already in VARDIES_LEGEND is an error, and the in-list check is
                        // skipped for that row.
                        if(ReturnQueryValue(dbConnectionStr, query) == 1)
                        {
                            AddMessage(ref messages, i, new PluginMessage(VardiesLegendExistsInDb, PluginMessage.Message_Type.Error, i));
                        }
                        else if(tbl.Select(string.Format("{0} = '{1}'",csVARDIES_LEGEND_Legend,SqlText(VardiesLegend))).GetUpperBound(0) > 0)
                        {
                            AddMessage(ref messages, i, new PluginMessage(VardiesLegendExistsInList, PluginMessage.Message_Type.Error, i));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }        
        /// <summary>
        /// Links each adeies_dt row to an employee through a periodoi_data row with ek_met = 1 for
        /// the same company, period and xrisi, and for monthly periods checks the row's dates
        /// against the period. The lookup needs exactly one match; none or several are row errors.
        /// </summary>
        private void CheckAdeies(DataTable tbl, ref SortedList messages)
        {

            string query = null;
            int count = 0;
            int id_emp = 0;
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                id_emp = 0;
                try
                {
                    // The company id is carried in idssadeia and the employee code in comments. A
                    // value that SqlNumber rejects throws, and the catch rewraps it, ending the
                    // whole run rather than flagging the row.
                    query = csCheckAdeiesEmp.Replace("{id_cmp}",SqlNumber(tbl.Rows[i][csIDSSADEIA].ToString()));
                    query = query.Replace("{emp_code}",SqlText(tbl.Rows[i][csCOMMENTS].ToString()));
                    query = query.Replace("{id_periodos}",SqlNumber(tbl.Rows[i][csID_PERIODOS].ToString()));
                    query = query.Replace("{xrisi}",SqlNumber(tbl.Rows[i][csXRISI].ToString()));
                }
                catch (Exception ex)
                {
                    throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
                }
                // The count decides the path: 0 and more than 1 are row errors, and only exactly 1
                // leads to fetching id_emp, so csGetAdeiesEmp's bare select finds one row.
                count = ReturnQueryValue(dbConnectionStr, query);
                if (count == 0)
                {
                    AddMessage(ref messages, i, new PluginMessage(PeriodEkMetNotFound, PluginMessage.Message_Type.Error, i));
                }
                else if (count == 1)
                {
                    try
                    {
                        query = csGetAdeiesEmp.Replace("{id_cmp}",SqlNumber(tbl.Rows[i][csIDSSADEIA].ToString()));
                        query = query.Replace("{emp_code}",SqlText(tbl.Rows[i][csCOMMENTS].ToString()));
                        query = query.Replace("{id_periodos}",SqlNumber(tbl.Rows[i][csID_PERIODOS].ToString()));
                        query = query.Replace("{xrisi}",SqlNumber(tbl.Rows[i][csXRISI].ToString()));
                        id_emp = ReturnQueryValue(dbConnectionStr, query);
                        // The resolved id_emp is written into the row and also gates the date
                        // check below; a row without a unique match keeps id_emp 0 locally and
                        // skips that check.
                        tbl.Rows[i][csID_EMP] = id_emp;
                    }
                    catch (Exception ex)
                    {
                        throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
                    }
                    
                }
                else if (count > 1)
                {
                    AddMessage(ref messages, i, new PluginMessage(PeriodEkMetNotUnique, PluginMessage.Message_Type.Error, i));         
                }
                // Date agreement is checked only for monthly periods 1 to 12 and only once an
                // employee was found. The conversions here are not guarded: a date that
                // ProcessDateTimeFields reported as invalid still holds its raw text, makes
                // Convert.ToDateTime throw, and Validate ends the run.
                if (tbl.Rows[i][csID_PERIODOS] != null && tbl.Rows[i][csID_PERIODOS].ToString().Length > 0
                    && id_emp > 0)
                {
                    int id_periodos = int.Parse(tbl.Rows[i][csID_PERIODOS].ToString());
                    if (id_periodos >= 1 && id_periodos <= 12)
                    {
                        if (tbl.Rows[i][csSTART_DATE] != null && tbl.Rows[i][csSTART_DATE].ToString().Length > 0
                            && tbl.Rows[i][csEND_DATE] != null && tbl.Rows[i][csEND_DATE].ToString().Length > 0)
                        {
                            DateTime sta_date = Convert.ToDateTime(tbl.Rows[i][csSTART_DATE]);
                            DateTime end_date = Convert.ToDateTime(tbl.Rows[i][csEND_DATE]);
                            if (sta_date > end_date)
                            {
                                AddMessage(ref messages, i, new PluginMessage(AdeiesDateError, PluginMessage.Message_Type.Error, i));
                            }
                            else
                            {
                                // Besides start not after end, the end date must fall in the
                                // period's own month and year: xrisi 2023 with id_periodos 5
                                // accepts an end of 20/5/2023 but rejects 2/6/2023. The start date
                                // may lie in an earlier month.
                                if (end_date.Year != int.Parse(tbl.Rows[i][csXRISI].ToString())
                                    || end_date.Month != id_periodos)
                                {
                                    AddMessage(ref messages, i, new PluginMessage(AdeiesDateError, PluginMessage.Message_Type.Error, i));
                                }
                            }
                        }
                    }
                }
            }
            // idssadeia and comments held the lookup keys; they are blanked on every row after all
            // lookups, including rows that failed them.
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                tbl.Rows[i][csCOMMENTS] = string.Empty;
                tbl.Rows[i][csIDSSADEIA] = string.Empty;
            }
        }        
        /// <summary>
        /// Checks, row by row, that id_cmp names a company in cmp and that cod_ypokat, when given,
        /// is one of its branches in cmp_ypokat. Used for employee and periodoi_data rows.
        /// </summary>
        private void CheckCmpAndBranchIDExistInDB(DataTable tbl, ref SortedList messages)
        {
            string missingbranchIDMsg = null;
            string branchID_Str = null;
            string query = null;
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // Rows without id_cmp are skipped entirely, branch included.
                if (tbl.Rows[i][csID_CMP] != null && tbl.Rows[i][csID_CMP].ToString().Length > 0)
                {
                    try
                    {
                        query = csSelectCmpFromDB.Replace("{id_cmp}",SqlNumber(tbl.Rows[i][csID_CMP].ToString().Trim()));
                        if (ReturnQueryValue(dbConnectionStr, query) < 1)
                        {
                            // When we save it is not validated and we cannot save        
                            AddMessage(ref messages, i, new PluginMessage(CompanyNotFoundInDBMsg, PluginMessage.Message_Type.Error, i));
                        }
                        else
                        {
                            // The branch is looked up only once the company is known to exist, so
                            // a missing company yields one message, not two.
                            if (tbl.Rows[i][csCOD_YPOKAT] != null && tbl.Rows[i][csCOD_YPOKAT].ToString().Length > 0)
                            {
                                branchID_Str = tbl.Rows[i][csCOD_YPOKAT].ToString().Trim();
                                query = csSelectCodYpokatForCmp.Replace("{id_cmp}",SqlNumber(tbl.Rows[i][csID_CMP].ToString()));
                                query = query.Replace("{cod_ypokat}",SqlText(branchID_Str));
                                if (ReturnQueryValue(dbConnectionStr, query) < 1)
                                {
                                    // When we save it is not validated and we cannot save         
                                    missingbranchIDMsg = BranchIDNotFoundForCmpInDBMsg.Replace("{cod_ypokat}", branchID_Str);
                                    AddMessage(ref messages, i, new PluginMessage(missingbranchIDMsg, PluginMessage.Message_Type.Error, i));
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Unlike most checks, a failure here (SqlNumber rejecting id_cmp, or a
                        // query error) is recorded against the row with ErrorOccurredMsg and the
                        // loop moves on instead of ending the run.
                        AddMessage(ref messages, i, new PluginMessage(ErrorOccurredMsg, PluginMessage.Message_Type.Error, i));
                    }
                }
            }
        }
        /// <summary>
        /// Normalises the card start and end dates to yyyyMMdd text, or blanks all three card
        /// columns when the dates are unusable. Every problem is a warning, so the row carries no
        /// error from this step.
        /// </summary>
        private void CheckEmployeeCardCode(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // A card needs both a start date and a code; with either absent all three card
                // columns are blanked at the bottom, without a message.
                if (tbl.Rows[i][csCardCodeStart] != null && tbl.Rows[i][csCardCodeStart].ToString().Trim().Length > 0
                    && tbl.Rows[i][csCardCodeCode] != null && tbl.Rows[i][csCardCodeCode].ToString().Trim().Length > 0)
                {
                    DateTime StartDate;
                    DateTime EndDate;
                    bool CardCodeStart = false;
                    if (DateTime.TryParse(tbl.Rows[i][csCardCodeStart].ToString(), out StartDate))
                    {
                        // Valid dates are rewritten as yyyyMMdd, e.g. a start parsed as the 1st of
                        // March 2021 becomes 20210301, whatever the culture that parsed it.
                        tbl.Rows[i][csCardCodeStart] = StartDate.ToString("yyyyMMdd");
                        CardCodeStart = true;
                    }
                    else
                    {
                        tbl.Rows[i][csCardCodeStart]= string.Empty;
                        tbl.Rows[i][csCardCodeEnd]= string.Empty;
                        tbl.Rows[i][csCardCodeCode]= string.Empty;
                        AddMessage(ref messages, i, new PluginMessage(CardCodeStartDate, PluginMessage.Message_Type.Warning, i));
                    } 
                    
                    // The end date is optional and only read when the start parsed; otherwise the
                    // else branch blanks it, which after a failed start repeats the blanking
                    // above.
                    if (CardCodeStart && tbl.Rows[i][csCardCodeEnd] != null && tbl.Rows[i][csCardCodeEnd].ToString().Trim().Length > 0)
                    {
                        if (DateTime.TryParse(tbl.Rows[i][csCardCodeEnd].ToString(), out EndDate))
                        {
                            tbl.Rows[i][csCardCodeEnd] = EndDate.ToString("yyyyMMdd");
                            // Compared as DateTime values, not as the yyyyMMdd text just written.
                            // An end before the start drops the whole card with a warning; an end
                            // equal to the start is kept.
                            if (EndDate < StartDate)
                            {
                                tbl.Rows[i][csCardCodeStart]= string.Empty;
                                tbl.Rows[i][csCardCodeEnd]= string.Empty;
                                tbl.Rows[i][csCardCodeCode]= string.Empty;
                                AddMessage(ref messages, i, new PluginMessage(CardCodeEndDateNotValid, PluginMessage.Message_Type.Warning, i));
                            }
                        }
                        else
                        {
                            tbl.Rows[i][csCardCodeStart]= string.Empty;
                            tbl.Rows[i][csCardCodeEnd]= string.Empty;
                            tbl.Rows[i][csCardCodeCode]= string.Empty;
                            AddMessage(ref messages, i, new PluginMessage(CardCodeEndDate, PluginMessage.Message_Type.Warning, i));
                        } 
                    }else
                    {
                        tbl.Rows[i][csCardCodeEnd] = string.Empty;
                    }
                    
                }
                else
                {
                    tbl.Rows[i][csCardCodeStart]= string.Empty;
                    tbl.Rows[i][csCardCodeEnd]= string.Empty;
                    tbl.Rows[i][csCardCodeCode]= string.Empty;
                }
            }
        }
        /// <summary>
        /// Fills isactive only where it is empty: 0 when frdate converts to a date, 1 when frdate
        /// is empty or does not convert. A supplied isactive is kept whatever frdate says. Since
        /// ProcessDateTimeFields has already blanked an invalid frdate, such a row counts as
        /// active.
        /// </summary>
        private void FixIsActiveField(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // Primary function of ISACTIVE is to declare the status of employee
                // isactive = 1 : Active employee
                // isactive = 0 : Inactive employee
                // If FRDATE is empty, employee is active
                if (tbl.Rows[i][csISACTIVE] == null || tbl.Rows[i][csISACTIVE].ToString().Trim().Length == 0)
                {
                    if (tbl.Rows[i][csFRDATE] == null || tbl.Rows[i][csFRDATE].ToString().Trim().Length == 0)
                    {
                        tbl.Rows[i][csISACTIVE] = 1;
                    }
                    else
                    {
                        // If FRDATE is a valid DATE, employee is not active
                        try
                        {
                            Convert.ToDateTime(tbl.Rows[i][csFRDATE]);
                            tbl.Rows[i][csISACTIVE] = 0;
                        }
                        catch
                        {
                            tbl.Rows[i][csISACTIVE] = 1;
                        }
                    }
                }
            }
            // Commits every pending change in the table, so RowState reads Unchanged afterwards
            // for the edits made by all earlier employee steps.
            tbl.AcceptChanges();
        }
        /// <summary>
        /// Requires code, surname and name, supplies CNTR_HRDATE from hrdate when absent, and
        /// checks that the six experience counts convert to their integer types. Only CNTR_HRDATE
        /// is rewritten.
        /// </summary>
        private void CheckEmployeeDataFormat(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                if (tbl.Rows[i][csCODE] == null || tbl.Rows[i][csCODE].ToString().Trim().Length == 0)
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}",csCODE_MSG), PluginMessage.Message_Type.Error, i));              
                if (tbl.Rows[i][csSURNAME] == null || tbl.Rows[i][csSURNAME].ToString().Trim().Length == 0)
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csSURNAME_MSG), PluginMessage.Message_Type.Error, i));
                if (tbl.Rows[i][csNAME] == null || tbl.Rows[i][csNAME].ToString().Trim().Length == 0)
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csNAME_MSG), PluginMessage.Message_Type.Error, i));                
                if (tbl.Rows[i][csCNTR_HRDATE] == null || tbl.Rows[i][csCNTR_HRDATE].ToString().Trim().Length == 0)
                {                    
                    // hrdate is copied as it stands, before ProcessDateTimeFields normalises or
                    // rejects it, so CNTR_HRDATE receives the raw hire-date text; the gap is a
                    // warning, not an error.
                    tbl.Rows[i][csCNTR_HRDATE] = tbl.Rows[i][csHRDATE];                    
                    AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csCNTR_HRDATE_MSG), PluginMessage.Message_Type.Warning, i));
                }
                try
	            {
                    // These checks only prove the text converts; the cell keeps its text. Byte
                    // limits yexp and the *_all fields to 0 through 255 and Int16 limits mexp and
                    // dexp to -32768 through 32767: a yexp of 300 or -1 fails, a mexp of -5
                    // passes. Empty values are accepted.
                    if (tbl.Rows[i][csYEXP] != null && tbl.Rows[i][csYEXP].ToString().Length > 0)
	                {
		                Convert.ToByte(tbl.Rows[i][csYEXP]);
	                }
	            }
	            catch
	            {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csXRONIA_PROYPIRESIAS_EIDIKOTITAS_MSG), PluginMessage.Message_Type.Error, i));
	            }
                try
                {
                    if (tbl.Rows[i][csMEXP] != null && tbl.Rows[i][csMEXP].ToString().Length > 0)
                    {
                        Convert.ToInt16(tbl.Rows[i][csMEXP]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csMINES_PROYPIRESIAS_EIDIKOTITAS_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csDEXP] != null && tbl.Rows[i][csDEXP].ToString().Length > 0)
                    {
                        Convert.ToInt16(tbl.Rows[i][csDEXP]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csMERES_PROYPIRESIAS_EIDIKOTITAS_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csYEXP_ALL] != null && tbl.Rows[i][csYEXP_ALL].ToString().Length > 0)
                    {
                        Convert.ToByte(tbl.Rows[i][csYEXP_ALL]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csXRONIA_PROYPIRESIAS_ALL_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csMEXP_ALL] != null && tbl.Rows[i][csMEXP_ALL].ToString().Length > 0)
                    {
                        Convert.ToByte(tbl.Rows[i][csMEXP_ALL]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csMINES_PROYPIRESIAS_ALL_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csDEXP_ALL] != null && tbl.Rows[i][csDEXP_ALL].ToString().Length > 0)
                    {
                        Convert.ToByte(tbl.Rows[i][csDEXP_ALL]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csMERES_PROYPIRESIAS_ALL_MSG), PluginMessage.Message_Type.Error, i));
                }
            }            
        }
        /// <summary>
        /// Checks that the numeric period fields convert to Int16, Single or Byte as chosen per
        /// field; nothing is rewritten. Errors here do not stop later steps, which may meet the
        /// same values again.
        /// </summary>
        private void CheckPeriodsDataFormat(DataTable tbl, ref SortedList messages)
        {
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                try
	            {
                    // xrisi is required and must fit Int16. Required fields report EmptyFieldMsg
                    // when blank and InvalidValueMsg when they don't convert; optional ones only
                    // the latter.
                    if (tbl.Rows[i][csXRISI] != null && tbl.Rows[i][csXRISI].ToString().Length > 0)
	                {
		                Convert.ToInt16(tbl.Rows[i][csXRISI]);
	                }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csXRISI_MSG), PluginMessage.Message_Type.Error, i));
                    }
	            }
	            catch
	            {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csXRISI_MSG), PluginMessage.Message_Type.Error, i));
	            }
                try
                {
                    if (tbl.Rows[i][csSALARY_AGREED] != null && tbl.Rows[i][csSALARY_AGREED].ToString().Length > 0)
                    {
                        // Amounts go through Convert.ToSingle under the current culture, so the
                        // decimal separator that culture expects is the one that passes.
                        Convert.ToSingle(tbl.Rows[i][csSALARY_AGREED]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csSALARY_AGREED_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csM_APODOXES] != null && tbl.Rows[i][csM_APODOXES].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csM_APODOXES]);
                    }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csMIKTES_APODOXES_MSG), PluginMessage.Message_Type.Error, i));
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csMIKTES_APODOXES_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csSKRATISEIS_ERGAZ] != null && tbl.Rows[i][csSKRATISEIS_ERGAZ].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csSKRATISEIS_ERGAZ]);
                    }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csSKRATISEIS_ERGAZ_MSG), PluginMessage.Message_Type.Error, i));
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csSKRATISEIS_ERGAZ_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csSKRATISEIS_ERGOD] != null && tbl.Rows[i][csSKRATISEIS_ERGOD].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csSKRATISEIS_ERGOD]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csSKRATISEIS_ERGOD_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csFMY] != null && tbl.Rows[i][csFMY].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csFMY]);
                    }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csFMY_MSG), PluginMessage.Message_Type.Error, i));
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csFMY_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csSKRATISEIS_ERGAZ_LOIPA] != null && tbl.Rows[i][csSKRATISEIS_ERGAZ_LOIPA].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csSKRATISEIS_ERGAZ_LOIPA]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csSKRATISEIS_ERGAZ_LOIPA_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csSKRATISEIS_ERGOD_LOIPA] != null && tbl.Rows[i][csSKRATISEIS_ERGOD_LOIPA].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csSKRATISEIS_ERGOD_LOIPA]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csSKRATISEIS_ERGOD_LOIPA_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csPLIROTEO] != null && tbl.Rows[i][csPLIROTEO].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csPLIROTEO]);
                    }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csPLIROTEO_MSG), PluginMessage.Message_Type.Error, i));
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csPLIROTEO_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csS_KOSTOS] != null && tbl.Rows[i][csS_KOSTOS].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csS_KOSTOS]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csS_KOSTOS_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csWORKING_DAYS] != null && tbl.Rows[i][csWORKING_DAYS].ToString().Length > 0)
                    {
                        // working_days is required and must fit a Byte, 0 through 255; its blank
                        // case uses AsfalistikesImeresEmptyErrMsg rather than EmptyFieldMsg.
                        Convert.ToByte(tbl.Rows[i][csWORKING_DAYS]);
                    }
                    else
                    {
                         AddMessage(ref messages, i, new PluginMessage(AsfalistikesImeresEmptyErrMsg.Replace("{field}", csWORKING_DAYS_MSG), PluginMessage.Message_Type.Error,i));
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csWORKING_DAYS_MSG), PluginMessage.Message_Type.Error, i));
                }

                try
                {
                    if (tbl.Rows[i][csVAC_SUM_DAYS] != null && tbl.Rows[i][csVAC_SUM_DAYS].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csVAC_SUM_DAYS]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csVAC_SUM_DAYS_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csILL_DAYS1] != null && tbl.Rows[i][csILL_DAYS1].ToString().Length > 0)
                    {
                        Convert.ToByte(tbl.Rows[i][csILL_DAYS1]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csILL_DAYS1_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csILL_DAYS2] != null && tbl.Rows[i][csILL_DAYS2].ToString().Length > 0)
                    {
                        Convert.ToByte(tbl.Rows[i][csILL_DAYS2]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csILL_DAYS2_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csLOXIA_ASF1] != null && tbl.Rows[i][csLOXIA_ASF1].ToString().Length > 0)
                    {
                        Convert.ToInt16(tbl.Rows[i][csLOXIA_ASF1]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_ASF1_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csLOXIA_ASF] != null && tbl.Rows[i][csLOXIA_ASF].ToString().Length > 0)
                    {
                        Convert.ToInt16(tbl.Rows[i][csLOXIA_ASF]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_ASF_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csILL_EPID] != null && tbl.Rows[i][csILL_EPID].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csILL_EPID]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csILL_EPID_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csLOXIA_EPID] != null && tbl.Rows[i][csLOXIA_EPID].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csLOXIA_EPID]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_EPID_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csLOXIA_NO_ASF] != null && tbl.Rows[i][csLOXIA_NO_ASF].ToString().Length > 0)
                    {
                        Convert.ToInt16(tbl.Rows[i][csLOXIA_NO_ASF]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_NO_ASF_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csPROSTHETES_SUM] != null && tbl.Rows[i][csPROSTHETES_SUM].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csPROSTHETES_SUM]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csPROSTHETES_SUM_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csPROSTHETES_SUM_NOKRAT] != null && tbl.Rows[i][csPROSTHETES_SUM_NOKRAT].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csPROSTHETES_SUM_NOKRAT]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csPROSTHETES_SUM_NOKRAT_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csEPID_ISOL] != null && tbl.Rows[i][csEPID_ISOL].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csEPID_ISOL]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csEPID_ISOL_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csEKMET_NYXTA] != null && tbl.Rows[i][csEKMET_NYXTA].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csEKMET_NYXTA]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csEKMET_NYXTA_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csEKMET_ARGIA] != null && tbl.Rows[i][csEKMET_ARGIA].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csEKMET_ARGIA]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csEKMET_ARGIA_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csEKMET_YPER] != null && tbl.Rows[i][csEKMET_YPER].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csEKMET_YPER]);
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csEKMET_YPER_MSG), PluginMessage.Message_Type.Error, i));
                }
                try
                {
                    if (tbl.Rows[i][csFMY_EKT_EISF] != null && tbl.Rows[i][csFMY_EKT_EISF].ToString().Length > 0)
                    {
                        Convert.ToSingle(tbl.Rows[i][csFMY_EKT_EISF]);
                    }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(EmptyFieldMsg.Replace("{field}", csFMY_EKT_EISF_MSG), PluginMessage.Message_Type.Error, i));
                    }
                }
                catch
                {
                    AddMessage(ref messages, i, new PluginMessage(InvalidValueMsg.Replace("{field}", csFMY_EKT_EISF_MSG), PluginMessage.Message_Type.Error, i));
                }
            }
        }
        /// <summary>
        /// Company vat check: failures are errors and the cell is left as supplied, unlike the
        /// employee version, which clears the value and warns.
        /// </summary>
        private void CheckAndReplaceCMPInvalidAFM(DataTable tbl, string colName, ref SortedList messages)
        {
            bool bDigit = true;
            string afmString = null;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    // A blank vat is itself an error for companies; the employee version blanks it
                    // silently.
                    if (tbl.Rows[i][colName] != System.DBNull.Value && tbl.Rows[i][colName].ToString().Length > 0)
                    {
                        try
                        {
                            afmString = tbl.Rows[i][colName].ToString().Trim();
                            bDigit = true;
                            // Any non-digit, including an inner space or a sign, fails the check;
                            // leading and trailing spaces were trimmed first.
                            for (int k = 0; k < afmString.Length; k++)
                            {
                                if (!Char.IsDigit(afmString[k]))
                                {
                                    bDigit = false;
                                    break;
                                }
                            }
                            if (bDigit)
                            {
                                // Shorter digit strings are left-padded with zeros for the check
                                // only; the cell keeps the unpadded text. E.g. 12345678 is checked
                                // as 012345678. Strings longer than nine digits reach IsValidAFM
                                // unchanged and fail its length test.
                                if (afmString.Length < 9)
                                    afmString = afmString.PadLeft(9, '0');
                                if (!IsValidAFM(afmString))
                                {
                                    AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg, PluginMessage.Message_Type.Error, i));
                                }
                                
                            }
                            else
                            {
                                AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg, PluginMessage.Message_Type.Error, i));
                            }
                        }
                        catch
                        {
                            AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg,PluginMessage.Message_Type.Error, i));
                            continue;
                        }
                    }
                    else
                    {
                        AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg, PluginMessage.Message_Type.Error, i));
                    }
                }
                tbl.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Same test as the company version, but an invalid value is cleared to an empty string
        /// with a warning, so the row carries no error from it; a blank value is cleared without a
        /// message.
        /// </summary>
        private void CheckAndReplaceEMPLOYEEInvalidAFM(DataTable tbl, string colName, ref SortedList messages)
        {
            bool bDigit = true;
            string afmString = null;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (tbl.Rows[i][colName] != System.DBNull.Value && tbl.Rows[i][colName].ToString().Length > 0)
                    {
                        try
                        {
                            afmString = tbl.Rows[i][colName].ToString().Trim();
                            bDigit = true;
                            for (int k = 0; k < afmString.Length; k++)
                            {
                                if (!Char.IsDigit(afmString[k]))
                                {
                                    bDigit = false;
                                    break;
                                }
                            }
                            if (bDigit)
                            {
                                if (afmString.Length < 9)
                                    afmString = afmString.PadLeft(9, '0');
                                if (!IsValidAFM(afmString))
                                {
                                    tbl.Rows[i][colName] = "";
                                    AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg, PluginMessage.Message_Type.Warning, i));
                                }
                                
                            }
                            else
                            {
                                tbl.Rows[i][colName] = "";
                                AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg, PluginMessage.Message_Type.Warning, i));
                            }
                        }
                        catch
                        {
                            tbl.Rows[i][colName] = "";	
		                    AddMessage(ref messages, i, new PluginMessage(InvalidAFMMsg, PluginMessage.Message_Type.Warning, i));
                            continue;
                        }
                    }
                    else
                    {
                        // Replaces DBNull or empty text with an empty string, so the column never
                        // ends up holding DBNull after this step.
                        tbl.Rows[i][colName] = "";
                    }
                }
                tbl.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Groups rows by trimmed, uppercased name and vat and requires each company new to the
        /// database to bring exactly one main-branch row (is_main 1). For a company already in cmp
        /// every main row is an error; otherwise extra main rows and, without any main row, all the
        /// company's rows are flagged. idxesChecked keeps a row from being flagged twice; rows of a
        /// company already handled repeat the lookup but add no messages.
        /// </summary>
        private void CheckMainBranchExistsAndUnique(DataTable tbl, ref SortedList messages)
        {
            string compName = null;
            string compVat = null;
            bool mainBranchFound = false; //check for exactly 1 main store
            bool secondMainBranchFound = false; //check for exactly 1 main store
            int firstRowMainBranchRowIdx = 0;
            string message = null;
            ArrayList idxesChecked = null;
            try
            {
                idxesChecked = new ArrayList();
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (!idxesChecked.Contains(i))
                    {
                        compName = tbl.Rows[i][csNAME].ToString().Trim().ToUpper();
                        compVat = tbl.Rows[i][csVAT].ToString().Trim().ToUpper();
                        // IsCompanyInDBCmp returns false for a vat that is blank, zero or outside
                        // Int32, so such companies take the not-in-database path.
                        if (IsCompanyInDBCmp(compName, compVat))
                        {
                            for (int k = 0; k < tbl.Rows.Count; k++)
                            {
                                // Convert.ToInt32 on is_main throws for a blank or non-numeric
                                // cell (DBNull included), and the catch at the end turns that into
                                // a PluginException that ends the run.
                                if (tbl.Rows[k][csNAME].ToString().Trim().ToUpper() == compName &&
                                    tbl.Rows[k][csVAT].ToString().Trim().ToUpper() == compVat &&
                                    (Convert.ToInt32(tbl.Rows[k][csIS_MAIN]) == 1) &&
                                    (!idxesChecked.Contains(k)))
                                {
                                    idxesChecked.Add(k);
                                    message = MainBranchAlreadyExistsInDBMsg.Replace("{name}", compName);
                                    message = message.Replace("{vat}", compVat);
                                    AddMessage(ref messages, k, new PluginMessage(message, PluginMessage.Message_Type.Error, k));    
                                }
                            }
                        }
                        else
                        {
                            firstRowMainBranchRowIdx = 0;
                            mainBranchFound = false;
                            secondMainBranchFound = false;
                            for (int k = 0; k < tbl.Rows.Count; k++)
                            {
                                if (tbl.Rows[k][csNAME].ToString().Trim().ToUpper() == compName &&
                                    tbl.Rows[k][csVAT].ToString().Trim().ToUpper() == compVat &&
                                    (Convert.ToInt32(tbl.Rows[k][csIS_MAIN]) == 1))
                                {
                                    if (!mainBranchFound)
                                    {
                                        mainBranchFound = true;
                                        firstRowMainBranchRowIdx = k;
                                    }
                                    else
                                    {
                                        secondMainBranchFound = true;

                                        if (!idxesChecked.Contains(k))
                                        {
                                            idxesChecked.Add(k);
                                            message = DuplicateMainBranchesInDataMsg.Replace("{name}", compName);
                                            message = message.Replace("{vat}", compVat);
                                            AddMessage(ref messages, k, new PluginMessage(message, PluginMessage.Message_Type.Error, k));
                                        }
                                    }
                                }
                            }
                            // Without any main row, every row of the company not flagged yet is
                            // reported, branches included.
                            if (!mainBranchFound)
                            {
                                for (int k = 0; k < tbl.Rows.Count; k++)
                                {
                                    if (tbl.Rows[k][csNAME].ToString().Trim().ToUpper() == compName &&
                                        tbl.Rows[k][csVAT].ToString().Trim().ToUpper() == compVat &&
                                        !idxesChecked.Contains(k))
                                    {
                                        idxesChecked.Add(k);
                                        message = MainBranchNotFoundInDBOrInDataMsg.Replace("{name}", compName);
                                        message = message.Replace("{vat}", compVat);
                                        AddMessage(ref messages, k, new PluginMessage(message, PluginMessage.Message_Type.Error, k));
                                    }
                                }
                            }
                            else if (secondMainBranchFound && (!idxesChecked.Contains(firstRowMainBranchRowIdx)))
                            {
                                // Example: rows 0 and 2 are main rows of the same new company. In
                                // the pass for row 0, row 0 is remembered as first and row 2 is
                                // flagged; this branch then flags row 0, so both carry
                                // DuplicateMainBranchesInDataMsg while a branch row 1 gets nothing
                                // from this check.
                                idxesChecked.Add(firstRowMainBranchRowIdx);
                                message = DuplicateMainBranchesInDataMsg.Replace("{name}", compName);
                                message = message.Replace("{vat}", compVat);
                                AddMessage(ref messages, firstRowMainBranchRowIdx, new PluginMessage(message, PluginMessage.Message_Type.Error, firstRowMainBranchRowIdx));
                            }
                        }
                        if(!idxesChecked.Contains(i))
                        {
                            idxesChecked.Add(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// A nomikh_morfh value is accepted only when cmp_kind is exactly "2" after trimming; a
        /// blank or any other cmp_kind makes it an error. Rows without nomikh_morfh are not
        /// checked.
        /// </summary>
        private void CheckCmpLegalForm(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string cmp_kind = null;
            string cmp_nomikh_morfh = null;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    cmp_kind = tbl.Rows[i][csCMP_KIND].ToString().Trim();
                    cmp_nomikh_morfh = tbl.Rows[i][csCMP_NOMIKH_MORFH].ToString().Trim();
                    if (cmp_nomikh_morfh != null && cmp_nomikh_morfh.Length > 0)
                    {
                        if (cmp_kind == null || cmp_kind.Length == 0 || (cmp_kind != null && cmp_kind.Length > 0 && cmp_kind != "2"))
                        {
                            message = CmpLegalForm;
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }    
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// For each company and cod_ypokat key, reports non-main rows whose branch already exists
        /// in the database and non-main rows repeating the key within the data. A key unique in the
        /// data is then checked for a usable main branch: a main row of the same company with no
        /// Error message so far or, failing that, the company already being in cmp.
        /// </summary>
        private void CheckBranchIDUnique(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string compName = null;
            string compVat = null;
            string branchID = null;
            bool bFound = false;
            bool bFound1 = false;
            ArrayList idxesChecked = null;
            try
            {
                idxesChecked = new ArrayList();
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (!idxesChecked.Contains(i))
                    {
                        compName = tbl.Rows[i][csNAME].ToString().Trim().ToUpper();
                        compVat = tbl.Rows[i][csVAT].ToString().Trim().ToUpper();
                        branchID = tbl.Rows[i][csCOD_YPOKAT].ToString().Trim().ToUpper();


                        // IsCompanyBranchIDInDB is false for a blank branch code or an unusable
                        // vat, so those rows fall through to the in-data checks.
                        if (IsCompanyBranchIDInDB(compName, compVat, branchID))
                        {
                            for (int k = 0; k < tbl.Rows.Count; k++)
                            {
                                if (tbl.Rows[k][csNAME].ToString().Trim().ToUpper() == compName &&
                                    tbl.Rows[k][csVAT].ToString().Trim().ToUpper() == compVat &&
                                    tbl.Rows[k][csCOD_YPOKAT].ToString().Trim().ToUpper() == branchID &&
                                    (Convert.ToInt32(tbl.Rows[k][csIS_MAIN]) == 0) &&
                                    (!idxesChecked.Contains(k)))
                                {
                                    idxesChecked.Add(k);
                                    message = CompanyBranchIDAlreadyExistsInDBMsg.Replace("{cod_ypokat}", branchID);
                                    message = message.Replace("{name}", compName);
                                    message = message.Replace("{vat}", compVat);
                                    AddMessage(ref messages, k, new PluginMessage(message, PluginMessage.Message_Type.Error, k));
                                }
                            }
                        }
                        else
                        {
                            bFound = false;

                            for (int k = 0; k < tbl.Rows.Count; k++)
                            {
                                // Main rows sharing the key are marked as handled but not flagged;
                                // only non-main duplicates get the message, and row i itself is
                                // flagged below only if it is non-main.
                                if ((k != i) &&
                                    (tbl.Rows[k][csNAME].ToString().Trim().ToUpper() == compName &&
                                    tbl.Rows[k][csVAT].ToString().Trim().ToUpper() == compVat &&
                                    tbl.Rows[k][csCOD_YPOKAT].ToString().Trim().ToUpper() == branchID))
                                {
                                    bFound = true;
                                    if (!idxesChecked.Contains(k))
                                    {
                                        idxesChecked.Add(k);                                        
                                        if (Convert.ToInt32(tbl.Rows[k][csIS_MAIN]) == 0)
                                        {
                                            message = DuplicateCompanyBranchIDInDataMsg.Replace("{cod_ypokat}", branchID);
                                            message = message.Replace("{name}", compName);
                                            message = message.Replace("{vat}", compVat);
                                            AddMessage(ref messages, k, new PluginMessage(message, PluginMessage.Message_Type.Error, k));
                                        }
                                    }
                                }
                            }
                            if (bFound)
                            {
                                if (!idxesChecked.Contains(i))
                                {
                                    idxesChecked.Add(i);                                    
                                    if (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 0)
                                    {
                                        message = DuplicateCompanyBranchIDInDataMsg.Replace("{cod_ypokat}", branchID);
                                        message = message.Replace("{name}", compName);
                                        message = message.Replace("{vat}", compVat);
                                        AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                    }
                                }
                            }
                            else
                            {
                                // Looks for a main row of the company without Error messages. With
                                // no messages at all, any main row counts, and one with only
                                // warnings, such as a filled-in description, also counts. Example:
                                // if the only main row was flagged for an invalid vat, bFound1
                                // stays false and, for a company not in cmp, this branch row is
                                // reported as having no main branch.
                                bFound1 = false;
                                for (int k = 0; k < tbl.Rows.Count; k++)
                                {
                                    if (tbl.Rows[k][csNAME].ToString().Trim().ToUpper() == compName &&
                                        tbl.Rows[k][csVAT].ToString().Trim().ToUpper() == compVat &&
                                        Convert.ToInt32(tbl.Rows[k][csIS_MAIN]) == 1)
                                    {
                                        // The SortedList indexer returns null for an absent key,
                                        // so a main row with no entry counts as having no
                                        // messages.
                                        if (messages != null && messages.Count > 0)
                                        {
                                            if (messages[k] == null || ((ArrayList)messages[k]).Count == 0)
                                            {
                                                bFound1 = true;
                                                break;
                                            }
                                            else
                                            {
                                                bFound1 = true;
                                                foreach (PluginMessage pluginMsg in ((ArrayList)messages[k]))
                                                {
                                                    if (pluginMsg.MessageType == PluginMessage.Message_Type.Error)
                                                        bFound1 = false;
                                                }
                                                if (bFound1)
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            bFound1 = true;
                                            break;
                                        }
                                    }
                                }
                                // Rows with a usable main branch in the data, or whose company
                                // already exists in cmp, pass without a message.
                                if (!bFound1)
                                {
                                    if (!IsCompanyInDBCmp(compName, compVat))
                                    {
                                        if (!idxesChecked.Contains(i))
                                        {
                                            idxesChecked.Add(i);
                                        }
                                        message = NoMainBranchForOtherBranchFoundMsg.Replace("{cod_ypokat}", branchID);
                                        message = message.Replace("{name}", compName);
                                        message = message.Replace("{vat}", compVat);
                                        AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Fills a blank descr with csMainBranchDescr for main rows and csOtherBranchDescr for the
        /// rest, each with a warning. An is_main that is not an integer on a blank-description row
        /// throws, and the run ends.
        /// </summary>
        private void CheckBranchDescription(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    if (tbl.Rows[i][csDESCR].ToString().Trim().ToUpper().Length == 0)
                    {
                        if (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 1)
                        {
                            tbl.Rows[i][csDESCR] = csMainBranchDescr;
                            message = MainBranchDescrChangedMsg.Replace("{name}", tbl.Rows[i][csNAME].ToString().Trim().ToUpper());
                            message = message.Replace("{vat}", tbl.Rows[i][csVAT].ToString().Trim().ToUpper());
                            AddMessage(ref messages,i,new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                        }
                        else
                        {
                            tbl.Rows[i][csDESCR] = csOtherBranchDescr;
                            message = BranchDescrChangedMsg.Replace("{cod_ypokat}", tbl.Rows[i][csCOD_YPOKAT].ToString());
                            message = message.Replace("{name}", tbl.Rows[i][csNAME].ToString().Trim().ToUpper());
                            message = message.Replace("{vat}", tbl.Rows[i][csVAT].ToString().Trim().ToUpper());
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// With an id_sxesh present, each supplied category is checked against its table for that
        /// relation: ID_CATEGORY in EL_CATEGORY_PROSORINI and ID_CATEGORY_ORIST in
        /// EL_CATEGORY_ORISTIKI. Blank categories are skipped and a row without id_sxesh is not
        /// checked at all. A value SqlNumber rejects throws, and the run ends.
        /// </summary>
        private void CheckElEpagelFmyCategory(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string query = null;
            string id_sxesh = null;
            string id_category = null;
            string id_category_orist = null;
            int result = -1;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    message = null;
                    query = null;
                    id_sxesh = tbl.Rows[i][csID_SXESH].ToString().Trim();
                    id_category_orist = tbl.Rows[i]["ID_CATEGORY_ORIST"].ToString().Trim();
                    id_category = tbl.Rows[i]["ID_CATEGORY"].ToString().Trim();
                    if (id_sxesh != null && id_sxesh.Length > 0)
                    {
                        if (id_category != null && id_category.Length > 0)
                        {
                            result = -1;
                            query = csCheckElCategoryProsorini;
                            query = query.Replace("{id_sxesh}", SqlNumber(id_sxesh));
                            query = query.Replace("{id_category}", SqlNumber(id_category));
                            result = ReturnQueryValue(dbConnectionStr, query);
                            if (result < 0)
                            {
                                message = EpagelProsoriniFmy;
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                        }
                        if (id_category_orist != null && id_category_orist.Length > 0)
                        {
                            result = -1;
                            query = csCheckElCategoryOristiki;
                            query = query.Replace("{id_sxesh}", SqlNumber(id_sxesh));
                            query = query.Replace("{id_category_orist}", SqlNumber(id_category_orist));
                            result = ReturnQueryValue(dbConnectionStr, query);
                            if (result < 0)
                            {
                                message = EpagelOristikiFmy;
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Checks that an (id_cmp, id_sxesh, id_el) triple is new: already linked in el_cmp is an
        /// error; otherwise later rows repeating the triple are flagged, so the first occurrence
        /// stays clean. Example: three identical new rows 0, 1 and 2 — row 0's pass flags 2 and 1,
        /// row 1's pass flags 2 again, so row 2 carries two messages. Rows whose triple is in the
        /// database are each caught by their own database check.
        /// </summary>
        private void CheckIfElEpagelExistsToCmp(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string query = null;
            string id_cmp = null;
            string id_sxesh = null;
            string id_el = null;
            int result = -1;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    message = null;
                    query = null;
                    id_cmp = tbl.Rows[i][csID_CMP].ToString().Trim();
                    id_sxesh = tbl.Rows[i][csID_SXESH].ToString().Trim();
                    id_el = tbl.Rows[i][csID_EL].ToString().Trim();
                    if (id_cmp != null && id_cmp.Length > 0 && id_sxesh != null && id_sxesh.Length > 0 && id_el != null && id_el.Length > 0)
                    {
                        result = -1;
                        query = csCheckIfElEpagelExistsToCmp;
                        query = query.Replace("{id_cmp}", SqlNumber(id_cmp));
                        query = query.Replace("{id_sxesh}", SqlNumber(id_sxesh));
                        query = query.Replace("{id_el}", SqlNumber(id_el));
                        result = ReturnQueryValue(dbConnectionStr, query);
                        // The query inverts the usual codes: -1 means the link already exists.
                        if (result < 0)
                        {
                            message = EpagelExistsToCmp;
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                        else
                        {
                            for (int k = tbl.Rows.Count - 1; k > i ; k--)
                            {
                                // Compared as trimmed text, so 12 and 012 count as different
                                // triples here although the database check reads both as the same
                                // number.
                                if(id_cmp == tbl.Rows[k][csID_CMP].ToString().Trim() && id_sxesh == tbl.Rows[k][csID_SXESH].ToString().Trim() &&
                                   id_el == tbl.Rows[k][csID_EL].ToString().Trim())
                                {
                                    message = EpagelExistsToList;
                                    AddMessage(ref messages, k, new PluginMessage(message, PluginMessage.Message_Type.Error, k));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// When both a bank (the idbank column, which differs per table) and an account
        /// id_cmp_banks are given, the account must belong to the row's company and carry that
        /// bank. Any exception ends the run.
        /// </summary>
        private void CheckBANKSAssignedToCMP(DataTable tbl, string idbank, ref SortedList messages)
        {
            string message = null;
            string query = null;
            string id_cmp_bank = null;
            string bank_id = null;
            int result = -1;
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    id_cmp_bank = null;
                    id_cmp_bank = tbl.Rows[i][csID_CMP_BANKS].ToString().Trim();
                    bank_id = tbl.Rows[i][idbank].ToString().Trim();
                    // Both values are needed for the database check; the test below covers an
                    // account given without a bank.
                    if (bank_id != null && bank_id.Length > 0 && id_cmp_bank != null && id_cmp_bank.Length > 0)
                    {
                        result = -1;
                        query = csCheckIfBankCodeBelongsToCMP.Replace("{id_cmp}", SqlNumber(tbl.Rows[i][csID_CMP].ToString()));
                        query = query.Replace("{id_cmp_banks}", SqlNumber(id_cmp_bank));
                        result = ReturnQueryValue(dbConnectionStr, query);
                        if (result < 0)
                        {
                            message = BankCodeNotAssignedToCMP;
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                        else if (int.Parse(bank_id) != result)
                        {
                            // int.Parse needs bank_id as a plain integer; anything else throws and
                            // the run ends. Example: if CMP_BANKS_DTL maps account 3 of this
                            // company to BANK_ID 5, a bank of 5 passes and 7 gives CmpBankDiffers.
                            message = CmpBankDiffers;
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                    }
                    // An account without a bank is an error; a bank without an account passes with
                    // no check.
                    if (id_cmp_bank != null && id_cmp_bank.Length > 0)
                    {
                        if (bank_id == null || bank_id.Length == 0)
                        {
                            message = BankCodeWithoutBank;
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Checks the four KAD columns of each employee row against the KAD tables, accepting
        /// either a number or a description, and replaces a found description with its id.
        /// </summary>
        private void CheckKADAssignedToCMP(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string query = null;
            string keyField = null;
            bool isKadNum = false;
            int kadNum = -1;

            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    // j walks id_kad, id_kad2, id_kad3 and id_kad4 in turn; a blank column is
                    // skipped.
                    for(int j=1 ; j<5 ; j++)
                    {
                        isKadNum = false;
                        switch(j)
                        {
                            case 1:
                                keyField = tbl.Rows[i][csID_KAD].ToString().Trim();
                                break;
                            case 2:
                                keyField = tbl.Rows[i][csID_KAD2].ToString().Trim();
                                break;
                            case 3:
                                keyField = tbl.Rows[i][csID_KAD3].ToString().Trim();
                                break;
                            case 4:
                                keyField = tbl.Rows[i][csID_KAD4].ToString().Trim();
                                break;
                        }

                        if (keyField != null && keyField.Length > 0)
                        {
                            try
                            {
                                // A value that converts to Int32 is taken as a KAD number and
                                // placed in the query as typed; anything else is treated as a KAD
                                // description and quoted with SqlText.
                                kadNum = Convert.ToInt32(keyField);
                                query = csCheckIfKADNumExists.Replace("{id_kad}", keyField);
                                isKadNum = true;
                               }
                            catch
                            {
                                query = csCheckIfKADDescrExists.Replace("{kad_descr}", SqlText(keyField));
                            }
                            

                            // kadNum is overwritten with the query result: 1 or -1 for a number,
                            // the found id or -1 for a description.
                            kadNum = ReturnQueryValue(dbConnectionStr, query);

                            if (kadNum < 0)
                            {
                                message = KADNotAssignedToCMPMsg.Replace("{cmp_kad}", keyField);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                            else if (!isKadNum)
                            {
                                // Only descriptions are written back, so later steps see a number.
                                // The numeric path must not write back because its query returns
                                // 1, not the id; without the isKadNum test a valid KAD 4711 would
                                // become 1. An unresolved description stays as text.
                                switch(j)
                                {
                                    case 1:
                                        tbl.Rows[i][csID_KAD] = kadNum.ToString();
                                        break;
                                    case 2:
                                        tbl.Rows[i][csID_KAD2] = kadNum.ToString();
                                        break;
                                    case 3:
                                        tbl.Rows[i][csID_KAD3] = kadNum.ToString();
                                        break;
                                    case 4:
                                        tbl.Rows[i][csID_KAD4] = kadNum.ToString();
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Validates up to four specialty and KAD pairs per employee row with
        /// csIsEIDValidForCMPKAD, or takes a new specialty from its code and description columns. A
        /// KAD left as unresolved text by CheckKADAssignedToCMP makes SqlNumber throw here, and the
        /// run ends.
        /// </summary>
        private void CheckEmpSpecialties(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string query = null;
            string id_kad = null;
            string id_kad2 = null;
            string id_kad3 = null;
            string id_kad4 = null;
            int validKad = -1;
            string specialty_code = null;
            string new_specialty_code = null;
            string specialty_descr = null;
            string specialty2_code = null;
            string new_specialty2_code = null;
            string specialty2_descr = null;
            string specialty3_code = null;
            string specialty4_code = null;

            
            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    //specialty verification //

                    id_kad = tbl.Rows[i][csID_KAD].ToString().Trim();
                    specialty_code = tbl.Rows[i][csEmpEidikotita].ToString().Trim();
                    specialty2_code = tbl.Rows[i][csEmpEidikotita2KPK].ToString().Trim();

                    if ( (specialty_code != null  &&  specialty_code.Length >0)  ||
                         (specialty2_code != null  &&  specialty2_code.Length > 0)
                        )
                    {


                        // The continue skips every remaining specialty check for the row,
                        // specialties 3 and 4 included.
                        if (id_kad == null || id_kad.Length == 0) // id_kad is absolutely required for validation
                        {
                            AddMessage(ref messages, i, new PluginMessage(EmpSpecialtyWithoutCmpKAD, PluginMessage.Message_Type.Error, i));
                            continue;
                        }
                    }

                    // With an existing specialty the new-specialty columns are blanked, so an
                    // existing code wins over a new one supplied alongside it.
                    if (specialty_code != null && specialty_code.Length > 0)
                    {
                        tbl.Rows[i][csEmpKwdikosNeasEidikotitas] = "";
                        tbl.Rows[i][csEmpPerigrafiNeasEidikotitas] = "";


                        query = csIsEIDValidForCMPKAD.Replace("{id_kad}",SqlNumber(id_kad));
                        query = query.Replace("{id_eid}",SqlNumber(specialty_code));
                        validKad = ReturnQueryValue(dbConnectionStr, query);
                        if (validKad < 0)
                        {
                            message = InvalidEMPSpecialtyForCMPKAD.Replace("{cmp_kad}", id_kad);
                            message = message.Replace("{specialty_code}", specialty_code);
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                            
                    }
                    else
                    {
                        // With no existing specialty, a new code is copied into id_eid and needs a
                        // description; it is not checked against the KAD.
                        new_specialty_code = tbl.Rows[i][csEmpKwdikosNeasEidikotitas].ToString().Trim();
                        if (new_specialty_code != null && new_specialty_code.Length > 0)
                        {
                            tbl.Rows[i][csEmpEidikotita] = tbl.Rows[i][csEmpKwdikosNeasEidikotitas];
                            specialty_descr = tbl.Rows[i][csEmpPerigrafiNeasEidikotitas].ToString().Trim();
                            if (specialty_descr == null || specialty_descr.Length == 0)
                            {
                                message = NoDescrGivenForNewSpecialty.Replace("{specialty_code}", new_specialty_code);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                        }
                    }

                    //specialty 2 KPK verification //
                    specialty2_code = tbl.Rows[i][csEmpEidikotita2KPK].ToString().Trim();
                    if (specialty2_code != null && specialty2_code.Length > 0)
                    {
                        id_kad2 = tbl.Rows[i][csID_KAD2].ToString().Trim();

                        tbl.Rows[i][csEmpKwdikosNeasEidikotitas2KPK] = "";
                        tbl.Rows[i][csEmpPerigrafiNeasEidikotitas2KPK] = "";

                        // The second specialty is checked against id_kad2, or against id_kad when
                        // id_kad2 is blank.
                        query = csIsEIDValidForCMPKAD.Replace("{id_kad}",SqlNumber((id_kad2 == null || id_kad2.Length == 0) ? id_kad : id_kad2));
                        query = query.Replace("{id_eid}",SqlNumber(specialty2_code));
                        validKad = ReturnQueryValue(dbConnectionStr, query);
                        if (validKad < 0)
                        {
                            message = InvalidEMPSpecialtyForCMPKAD.Replace("{cmp_kad}", ((id_kad2 == null || id_kad2.Length == 0) ? id_kad : id_kad2));
                            message = message.Replace("{specialty_code}", specialty2_code);
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                            
                    }
                    else
                    {
                        new_specialty2_code = tbl.Rows[i][csEmpKwdikosNeasEidikotitas2KPK].ToString().Trim();
                        if (new_specialty2_code != null && new_specialty2_code.Length > 0)
                        {
                            tbl.Rows[i][csEmpEidikotita2KPK] = tbl.Rows[i][csEmpKwdikosNeasEidikotitas2KPK];
                            specialty2_descr = tbl.Rows[i][csEmpPerigrafiNeasEidikotitas2KPK].ToString().Trim();
                            if (specialty2_descr == null || specialty2_descr.Length == 0)
                            {
                                message = NoDescrGivenForNewSpecialty.Replace("{specialty_code}", new_specialty2_code);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                        }
                    }

                    // specialty 3 KPK verification //

                    specialty3_code = tbl.Rows[i][csEmpEidikotita3KPK].ToString().Trim();
                    if (specialty3_code != null && specialty3_code.Length > 0)
                    {
                        id_kad3 = tbl.Rows[i][csID_KAD3].ToString().Trim();
                        // The continue also skips the specialty 4 check for this row.
                        if (id_kad3 == null || id_kad3.Length == 0)
                        {
                            AddMessage(ref messages, i, new PluginMessage(EmpSpecialtyWithoutCmpKAD, PluginMessage.Message_Type.Error, i));
                            continue;
                        }

                        query = csIsEIDValidForCMPKAD.Replace("{id_kad}", SqlNumber(id_kad3));
                        query = query.Replace("{id_eid}",SqlNumber(specialty3_code));
                        validKad = ReturnQueryValue(dbConnectionStr, query);
                        if (validKad < 0)
                        {
                            message = InvalidEMPSpecialtyForCMPKAD.Replace("{cmp_kad}", id_kad3);
                            message = message.Replace("{specialty_code}", specialty3_code);
                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                        }
                            

                    }

                    //specialty 4 KPK verification //

                    specialty4_code = tbl.Rows[i][csEmpEidikotita4KPK].ToString().Trim();
                    // Unlike specialty 3, a missing id_kad4 only adds the error; nothing else
                    // follows in the row anyway.
                    if (specialty4_code != null && specialty4_code.Length > 0)
                    {
                        id_kad4 = tbl.Rows[i][csID_KAD4].ToString().Trim();
                        if (id_kad4 == null || id_kad4.Length == 0)
                        {
                            AddMessage(ref messages, i, new PluginMessage(EmpSpecialtyWithoutCmpKAD, PluginMessage.Message_Type.Error, i));
                        }
                        else
                        {
                            query = csIsEIDValidForCMPKAD.Replace("{id_kad}", SqlNumber(id_kad4));
                            query = query.Replace("{id_eid}",SqlNumber(specialty4_code));
                            validKad = ReturnQueryValue(dbConnectionStr, query);
                            if (validKad < 0)
                            {
                                message = InvalidEMPSpecialtyForCMPKAD.Replace("{cmp_kad}", id_kad4);
                                message = message.Replace("{specialty_code}", specialty4_code);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// When am_other or ar_vivl_anilik holds "1", fills id_kpk or id_kpk2 from dn_kadeidkpk for
        /// the row's KAD and specialty; an incomplete pair or no match is only a warning and leaves
        /// the column as supplied. It runs after CheckEmpSpecialties, so a new specialty code
        /// already copied into id_eid or id_eid2 is what it looks up.
        /// </summary>
        private void CheckEmpPaketoKalipsis(DataTable tbl, ref SortedList messages)
        {
            string message = null;
            string query = null;
            string ypol_paketou_kalipsis = null;
            bool ypol_is_one = false;
            int kpk = -1;
            string id_kad = null;
            string id_eid = null;

            try
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    // id_kpk is looked up when the coverage package is to be calculated //
                    ypol_paketou_kalipsis = tbl.Rows[i][csYpolPaketouKalipsis].ToString().Trim();

                    if (ypol_paketou_kalipsis != null && ypol_paketou_kalipsis.Length > 0)
                    {
                        // Only the exact text "1" after trimming asks for the lookup.
                        ypol_is_one = ypol_paketou_kalipsis == "1" ? true : false;
                        if (ypol_is_one)
                        {

                            id_kad = tbl.Rows[i][csID_KAD].ToString().Trim();
                            id_eid = tbl.Rows[i][csEmpEidikotita].ToString().Trim();


                            // The first package uses id_kad with no fallback; both it and id_eid
                            // must be non-blank.
                            if (id_kad.Length > 0 && id_eid.Length > 0)
                            {
                                query = csGetPaketoKalipsisCode.Replace("{id_kad}", SqlNumber(id_kad));
                                query = query.Replace("{id_eid}",SqlNumber(id_eid));
                                kpk = ReturnQueryValue(dbConnectionStr, query);
                                if (kpk < 0)
                                {
                                    message = KpkNotFoundForID_KADAndID_EIDPair.Replace("{cmp_kad}", id_kad);
                                    message = message.Replace("{specialty_code}", id_eid);
                                    AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                }
                                else
                                {
                                    tbl.Rows[i]["id_kpk"] = kpk;
                                }

                            }
                            else
                            {
                                AddMessage(ref messages, i, new PluginMessage(KpkImpossibleForInvalidKAD_EIDPair, PluginMessage.Message_Type.Warning, i));
                            }

                        }

                    }

                    // 2nd id_kpk is looked up when the 2nd coverage package is to be calculated //
                    ypol_paketou_kalipsis = tbl.Rows[i][csYpol2ouPaketouKalipsis].ToString().Trim();

                    if (ypol_paketou_kalipsis != null && ypol_paketou_kalipsis.Length > 0)
                    {
                        ypol_is_one = ypol_paketou_kalipsis == "1" ? true : false;
                        if (ypol_is_one)
                        {

                            // The second package falls back to id_kad when id_kad2 is blank,
                            // matching how CheckEmpSpecialties validates the second specialty.
                            id_kad = tbl.Rows[i][csID_KAD2].ToString().Trim();
                            if (id_kad.Length == 0)
                                id_kad = tbl.Rows[i][csID_KAD].ToString().Trim();
                            id_eid = tbl.Rows[i][csEmpEidikotita2KPK].ToString().Trim();
                            if (id_kad.Length > 0 && id_eid.Length > 0)
                            {
                                query = csGetPaketoKalipsisCode.Replace("{id_kad}",SqlNumber(id_kad));
                                query = query.Replace("{id_eid}",SqlNumber(id_eid));
                                kpk = ReturnQueryValue(dbConnectionStr, query);
                                if (kpk < 0)
                                {
                                    message = KpkNotFoundForID_KADAndID_EIDPair.Replace("{cmp_kad}", id_kad);
                                    message = message.Replace("{specialty_code}", id_eid);
                                    AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                }
                                else
                                {
                                    tbl.Rows[i][cs2oPaketoKalipsis] = kpk;
                                }

                            }
                            else
                            {
                                AddMessage(ref messages, i, new PluginMessage(KpkImpossibleForInvalidKAD_EIDPair, PluginMessage.Message_Type.Warning, i));
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }
        /// <summary>
        /// Normalises and checks date cells for the given table. Parsed dates are rewritten with
        /// ToShortDateString, so the cell ends in the current culture's short format; optional
        /// dates that don't parse are blanked with a warning, required ones stay as typed with an
        /// error. For periodoi_data it also builds or checks periodos_date against xrisi and
        /// id_periodos and compares it with the employee's hire date in the database.
        /// </summary>
        private void ProcessDateTimeFields(string csTableName, DataTable tbl, ref SortedList messages)
        {
            DateTime dt;
            string message = null;
            bool error = false;
            try
            {
                switch (csTableName)
                {
                    case csEMPLOYEE:
                        for (int i = 0; i < tbl.Rows.Count; i++)
                        {
                            // birthday processing
                            try
                            {
                                // A blank birth date stays blank; one that parses is normalised,
                                // and one that doesn't is retried below as a year or a month/year
                                // pair.
                                if (tbl.Rows[i][csBRTHDATE].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csBRTHDATE]);
                                    tbl.Rows[i][csBRTHDATE] = dt.ToShortDateString();
                                }
                            }
                            catch
                            {
                                try
                                {
                                    // The fallback splits on '/'; Split returns at least one part,
                                    // and three or more parts mean a full date that failed to
                                    // parse.
                                    string[] dtParts = tbl.Rows[i][csBRTHDATE].ToString().Split(new char[] { '/' });                                    
                                    if (dtParts.Length < 3)
                                    {
                                        if (dtParts.Length < 2)
                                        {
                                            if (dtParts.Length < 1)
                                            {
                                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
                                                tbl.Rows[i][csBRTHDATE] = string.Empty;
                                                message = message.Replace("{field}", csHM_GENNISIS_MSG);
                                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                            }
                                            else
                                            {
                                                //means dtParts.Length == 1 and the only part is the year 
                                                string tmp = tbl.Rows[i][csBRTHDATE].ToString().Trim();
                                                // A single part is taken as a year: Convert.ToUInt32
                                                // rejects anything non-numeric, which lands in the
                                                // catch and blanks the field. E.g. 1975 becomes the
                                                // text 1/1/1975, parsed under the current culture,
                                                // normalised and reported with DateChangedMsg.
                                                UInt32 numberYear = Convert.ToUInt32(tmp);
                                                string tmpDate = "1/1/" + tmp;
                                                tbl.Rows[i][csBRTHDATE] = Convert.ToDateTime(tmpDate).ToShortDateString();
                                                message = DateChangedMsg.Replace("{oldvalue}", tmp);
                                                message = message.Replace("{newvalue}", tbl.Rows[i][csBRTHDATE].ToString());
                                                message = message.Replace("{field}", csHM_GENNISIS_MSG);
                                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                                
                                            }
                                        }
                                        else
                                        {
                                            //means dtParts.Length == 2
                                            UInt32 numberMonth = Convert.ToUInt32(dtParts[0]);
                                            // Two parts are month and year: 7/1980 becomes
                                            // 1/7/1980 with day 1 written first, and parsing that
                                            // text follows the current culture. A month outside 1
                                            // through 12 blanks the field with a warning.
                                            if (numberMonth >= 1 && numberMonth <= 12)
                                            {
                                                string tmp = tbl.Rows[i][csBRTHDATE].ToString().Trim();
                                                //we cannot use UInt16 because it does'nt support Convert.ToUInt16(object value))
                                                UInt32 numberYear = Convert.ToUInt32(dtParts[1]);
                                                string tmpDate = "1/" + numberMonth + "/" + numberYear;
                                                tbl.Rows[i][csBRTHDATE] = Convert.ToDateTime(tmpDate).ToShortDateString();
                                                message = DateChangedMsg.Replace("{oldvalue}", tmp);
                                                message = message.Replace("{newvalue}", tbl.Rows[i][csBRTHDATE].ToString());
                                                message = message.Replace("{field}", csHM_GENNISIS_MSG);
                                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                                
                                            }
                                            else
                                            {
                                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
                                                tbl.Rows[i][csBRTHDATE] = string.Empty;
                                                message = message.Replace("{field}", csHM_GENNISIS_MSG);
                                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Three or more parts after a failed parse: the value is
                                        // cleared with a warning.
                                        message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
                                        tbl.Rows[i][csBRTHDATE] = string.Empty;
                                        message = message.Replace("{field}", csHM_GENNISIS_MSG);
                                        AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                    }
                                }
                                catch
                                {
                                    message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
                                    tbl.Rows[i][csBRTHDATE] = string.Empty;
                                    message = message.Replace("{field}", csHM_GENNISIS_MSG);
                                    AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                                }
                            }
                            // end of birthday processing
                            // hrdate processing
                            try
                            {
                                // hrdate is required: an empty or unparsable value is an error and
                                // stays as typed, and the frdate comparison below then skips
                                // because hrdate won't parse.
                                dt = Convert.ToDateTime(tbl.Rows[i][csHRDATE]);
                                tbl.Rows[i][csHRDATE] = dt.ToShortDateString();
                            }
                            catch
                            {
                                message = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csHRDATE].ToString().Trim());
                                message = message.Replace("{field}", csHM_PROSLIPSIS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                            // end of hrdate processing
                            // frdate processing
                            try
                            {
                                if (tbl.Rows[i][csFRDATE].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csFRDATE]);
                                    DateTime hrDate;
                                    // Only a termination date strictly earlier than the hire date
                                    // is an error, and such an frdate is left unnormalised; equal
                                    // dates pass. hrdate has just been normalised, so TryParse
                                    // reads the short-date text.
                                    if (DateTime.TryParse(tbl.Rows[i][csHRDATE].ToString(), out hrDate) && DateTime.Compare(dt, hrDate) < 0)
                                    {
                                        message = HRDateSameOrLaterThanFRDateErrorMsg.Replace("{code}", tbl.Rows[i][csCODE].ToString().Trim());
                                        AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                    }
                                    else
                                    {
                                        tbl.Rows[i][csFRDATE] = dt.ToShortDateString();
                                    }
                                }
                            }
                            catch
                            {
                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csFRDATE].ToString().Trim());
                                tbl.Rows[i][csFRDATE] = string.Empty; // no need for validity check, since csFRDATE is optional and may be NULL
                                message = message.Replace("{field}", csHM_APOLISIS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                            }
                            // end of frdate processing
                            // hmnia_anaggelias processing
                            try
                            {
                                // Optional like frdate: blank stays blank, an unparsable value is
                                // cleared with a warning.
                                if (tbl.Rows[i][csHMNIA_ANAGGELIAS].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csHMNIA_ANAGGELIAS]);
                                    tbl.Rows[i][csHMNIA_ANAGGELIAS] = dt.ToShortDateString();
                                }
                            }
                            catch
                            {
                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csHMNIA_ANAGGELIAS].ToString().Trim());
                                tbl.Rows[i][csHMNIA_ANAGGELIAS] = string.Empty; // no need for validity check, since csHMNIA_ANAGGELIAS is optional and may be NULL
                                message = message.Replace("{field}", csHM_ANNAGELIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                            }
                            // end of hmnia_anaggelias processing
                        }
                        break;
                    case csPERIODOI_DATA:
                        for (int i = 0; i < tbl.Rows.Count; i++)
                        {
                            // ill_st_date1 processing
                            try
                            {
                                // ill_st_date1, ill_end_date1, loxia_st_date and loxia_end_date
                                // are optional: blank stays blank, a parsable value is normalised,
                                // anything else is cleared with a warning. Start and end are not
                                // compared with each other.
                                if (tbl.Rows[i][csILL_ST_DATE1].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csILL_ST_DATE1]);
                                    tbl.Rows[i][csILL_ST_DATE1] = dt.ToShortDateString();
                                }
                            }
                            catch
                            {
                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csILL_ST_DATE1].ToString().Trim());
                                tbl.Rows[i][csILL_ST_DATE1] = string.Empty; // no need for validity check, since csILL_ST_DATE1 is optional and may be NULL
                                message = message.Replace("{field}", csHM_ENARKSIS_ASTHENIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                            }
                            // end of ill_st_date1 processing
                            // ill_end_date1 processing
                            try
                            {
                                if (tbl.Rows[i][csILL_END_DATE1].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csILL_END_DATE1]);
                                    tbl.Rows[i][csILL_END_DATE1] = dt.ToShortDateString();
                                }
                            }
                            catch
                            {
                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csILL_END_DATE1].ToString().Trim());
                                tbl.Rows[i][csILL_END_DATE1] = string.Empty; // no need for validity check, since csILL_END_DATE1 is optional and may be NULL
                                message = message.Replace("{field}", csHM_LIKSIS_ASTHENIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                            }
                            // end of ill_end_date1 processing
                            // loxia_st_date processing
                            try
                            {
                                if (tbl.Rows[i][csLOXIA_ST_DATE].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csLOXIA_ST_DATE]);
                                    tbl.Rows[i][csLOXIA_ST_DATE] = dt.ToShortDateString();
                                }
                            }
                            catch
                            {
                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csLOXIA_ST_DATE].ToString().Trim());
                                tbl.Rows[i][csLOXIA_ST_DATE] = string.Empty; // no need for validity check, since csLOXIA_ST_DATE is optional and may be NULL
                                message = message.Replace("{field}", csHM_ENARKSIS_LOXEIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                            }
                            // end of loxia_st_date processing
                            // loxia_end_date processing
                            try
                            {
                                if (tbl.Rows[i][csLOXIA_END_DATE].ToString().Trim().Length > 0)
                                {
                                    dt = Convert.ToDateTime(tbl.Rows[i][csLOXIA_END_DATE]);
                                    tbl.Rows[i][csLOXIA_END_DATE] = dt.ToShortDateString();
                                }
                            }
                            catch
                            {
                                message = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csLOXIA_END_DATE].ToString().Trim());
                                tbl.Rows[i][csLOXIA_END_DATE] = string.Empty; // no need for validity check, since csLOXIA_END_DATE is optional and may be NULL
                                message = message.Replace("{field}", csHM_LIKSIS_LOXEIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Warning, i));
                            }
                            // end of loxia_end_date processing
                            // periodos_date processing
                            try
                            {
                                // error gathers parse failures of periodos_date in the branches
                                // below and is reset for each row.
                                error = false;
                                string tmpDate = null;
                                // An id_periodos that doesn't convert to Int32 skips the whole
                                // periodos_date block, and the outer catch reports the date as
                                // invalid.
                                int id_periodos = Convert.ToInt32(tbl.Rows[i][csID_PERIODOS]);
                                int xrisi = 0;
                                try
                                {
                                    // xrisi must convert too; a failure here, or DaysInMonth
                                    // rejecting the year, goes to the inner catch with the same
                                    // message.
                                    xrisi = Convert.ToInt32(tbl.Rows[i][csXRISI]);
                                    dt = DateTime.MinValue;
                                    if (id_periodos >= 1 && id_periodos <= 12)
                                    {
                                        if (tbl.Rows[i][csPERIODOS_DATE] == null || tbl.Rows[i][csPERIODOS_DATE].ToString().Trim().Length == 0)
                                        {
                                            // A monthly row with no date gets the last day of its
                                            // month, written day/month/year: xrisi 2023 with
                                            // id_periodos 4 gives 30/4/2023, and February follows
                                            // leap years through DaysInMonth. This text is not
                                            // passed through ToShortDateString, and the TryParse
                                            // below reads it under the current culture.
                                            tbl.Rows[i][csPERIODOS_DATE] = String.Format("{0}/{1}/{2}",DateTime.DaysInMonth(xrisi,id_periodos), 
                                                                                                                 id_periodos,
                                                                                                                 xrisi);
                                        }
                                        else
                                        {
                                            dt = Convert.ToDateTime(tbl.Rows[i][csPERIODOS_DATE]);
                                            // A supplied date must lie in the period's own month
                                            // and year: id_periodos 4 of 2023 accepts any April
                                            // 2023 date and rejects one in May. A mismatch is an
                                            // error and the text stays unnormalised.
                                            if (dt.Year != xrisi ||
                                                dt.Month != id_periodos)
                                            {
                                                AddMessage(ref messages, i, new PluginMessage(PeriodDateAndIDPeriodMismatchErrMsg, PluginMessage.Message_Type.Error, i));
                                            }
                                            else
                                            {
                                                if (tbl.Rows[i][csPERIODOS_DATE].ToString().Trim().Length > 0)
                                                {
                                                    try
                                                    {
                                                        dt = Convert.ToDateTime(tbl.Rows[i][csPERIODOS_DATE]);
                                                        tbl.Rows[i][csPERIODOS_DATE] = dt.ToShortDateString();
                                                    }
                                                    catch
                                                    {
                                                        error = true;
                                                    }
                                                }
                                                else
                                                {
                                                    tmpDate = String.Format("{0}/{1}/{2}",DateTime.DaysInMonth(xrisi,id_periodos), 
                                                                                          id_periodos, 
                                                                                          xrisi);
                                                    dt = Convert.ToDateTime(tmpDate);
                                                    tbl.Rows[i][csPERIODOS_DATE] = dt.ToShortDateString();
                                                } 
                                            }
                                        }
                                        DateTime monthlyDate;
                                        // The period date must not precede the hire date stored
                                        // for the id_emp that ValidatePERIODS wrote; when TryParse
                                        // fails or no hire date comes back (MinValue) nothing is
                                        // reported, and equal dates pass. A failure inside
                                        // GetHRDateFromIDEmp is caught below and reported as an
                                        // invalid period date.
                                        if (DateTime.TryParse(tbl.Rows[i][csPERIODOS_DATE].ToString(), out monthlyDate) && DateTime.Compare(monthlyDate, GetHRDateFromIDEmp(tbl.Rows[i][csID_EMP].ToString().Trim())) < 0)
                                        {
                                            message = PeriodDateLessThanHireDateErrorMsg.Replace("{code}", tbl.Rows[i][csID_KPK].ToString().Trim());
                                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                        }
                                    }
                                    else
                                    {
                                        // Other id_periodos values (13 and 14 appear in the
                                        // employee lookup query) need an explicit, parsable
                                        // periodos_date; there is no default.
                                        if (tbl.Rows[i][csPERIODOS_DATE].ToString().Trim().Length > 0)
                                        {
                                            try
                                            {
                                                dt = Convert.ToDateTime(tbl.Rows[i][csPERIODOS_DATE]);
                                                tbl.Rows[i][csPERIODOS_DATE] = dt.ToShortDateString();
                                            }
                                            catch
                                            {
                                                error = true;
                                            }
                                        }
                                        else
                                        {
                                            error = true;
                                        }
                                        if (error)
                                        {
                                            message = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csPERIODOS_DATE].ToString().Trim());
                                            message = message.Replace("{field}", csHM_MISTH_PERIODOU_MSG);
                                            AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                        }
                                        if (!error)
                                        {
                                            // The same hire-date test as for monthly rows, using
                                            // the date just parsed.
                                            DateTime id_empDateHR = GetHRDateFromIDEmp(tbl.Rows[i][csID_EMP].ToString().Trim());
                                            if (DateTime.Compare(dt, id_empDateHR) < 0)
                                            {
                                                message = PeriodDateLessThanHireDateErrorMsg.Replace("{code}", tbl.Rows[i][csID_KPK].ToString().Trim());
                                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // the period date or the year could not be processed
                                    message = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csPERIODOS_DATE].ToString().Trim());
                                    message = message.Replace("{field}", csHM_MISTH_PERIODOU_MSG);
                                    AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                                }
                            }
                            catch
                            {
                                message = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csPERIODOS_DATE].ToString().Trim());
                                message = message.Replace("{field}", csHM_MISTH_PERIODOU_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                            // end of periodos_date processing
                        }
                        break;
                    case csADEIES_DT:
                        // Both dates are required: each one that parses is normalised, each one
                        // that doesn't is an error and stays as typed. CheckAdeies converts them
                        // again afterwards.
                        for (int i = 0; i < tbl.Rows.Count; i++)
                        {
                            try
                            {
                                dt = Convert.ToDateTime(tbl.Rows[i][csSTART_DATE]);
                                tbl.Rows[i][csSTART_DATE] = dt.ToShortDateString();
                            }
                            catch 
                            {
                                message = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csSTART_DATE].ToString().Trim());
                                message = message.Replace("{field}", csHM_ENARKSIS_ADEIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                            try
                            {
                                dt = Convert.ToDateTime(tbl.Rows[i][csEND_DATE]);
                                tbl.Rows[i][csEND_DATE] = dt.ToShortDateString();
                            }
                            catch
                            {
                                message = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csEND_DATE].ToString().Trim());
                                message = message.Replace("{field}", csHM_LIKSIS_ADEIAS_MSG);
                                AddMessage(ref messages, i, new PluginMessage(message, PluginMessage.Message_Type.Error, i));
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
            }
        }        
        /// <summary>
        /// Merges periodoi_data rows sharing id_emp, id_periodos and xrisi into one. The row with
        /// the latest periodos_date survives; the ten amount fields listed below from the others
        /// are added into it with AddFieldValues, their messages move onto it, and they are removed
        /// from the table. Any failure, such as an amount that is not a number, stops merging and
        /// flags the rows of the group in progress with PeriodJoinErrorMsg; groups already merged
        /// stay merged.
        /// </summary>
        private void JoinPeriodsIfNeeded(DataTable tbl, ref SortedList messages)
        {
            DataRow[] rows = null;
            int i = 0;
            string message = null;
            try
            {
                string rowFilter = null;
                do
                {
                    // Rows are grouped by id_emp as it stands after the employee lookup, so rows
                    // whose lookup failed group on the id_emp they were supplied with.
                    rowFilter = String.Format("{0} = '{1}' and {2} = '{3}' and {4} = '{5}'", csID_EMP, 
                                                                                            tbl.Rows[i][csID_EMP],
                                                                                            csID_PERIODOS,
                                                                                            tbl.Rows[i][csID_PERIODOS],
                                                                                            csXRISI,
                                                                                            tbl.Rows[i][csXRISI]);

                    rows = tbl.Select(rowFilter, String.Format("{0} DESC", csPERIODOS_DATE));
                    // Select's sort compares the values as stored, so this pass picks the row
                    // whose periodos_date parses to the latest date and swaps it into rows[0]; an
                    // unparsable date never wins a swap. Example: if rows[0] holds the 15th and
                    // rows[2] the 31st of the month, they are swapped.
                    for (int latest = 1; rows != null && latest < rows.Length; latest++)
                    {
                        DateTime latestDate, candidateDate;
                        if (DateTime.TryParse(rows[0][csPERIODOS_DATE].ToString(), out latestDate) && DateTime.TryParse(rows[latest][csPERIODOS_DATE].ToString(), out candidateDate) && candidateDate > latestDate)
                        {
                            DataRow latestRow = rows[0];
                            rows[0] = rows[latest];
                            rows[latest] = latestRow;
                        }
                    }
                    // Only the ten fields below are combined; every other field, periodos_date and
                    // the day counts included, keeps the surviving row's value.
                    if (rows != null && rows.Length > 1)
                    {
                        for (int j = 1; j < rows.Length; j++)
                        {
                            AddFieldValues(ref rows[0], rows[j], csFMY_EKT_EISF, true);
                            AddFieldValues(ref rows[0], rows[j], csSKRATISEIS_ERGAZ, true);
                            AddFieldValues(ref rows[0], rows[j], csFMY, true);
                            AddFieldValues(ref rows[0], rows[j], csSKRATISEIS_ERGOD, true);
                            AddFieldValues(ref rows[0], rows[j], csSKRATISEIS_ERGAZ_LOIPA, true);
                            AddFieldValues(ref rows[0], rows[j], csSKRATISEIS_ERGOD_LOIPA, true);
                            AddFieldValues(ref rows[0], rows[j], csTAXY_ERGAZ, true);
                            AddFieldValues(ref rows[0], rows[j], csTAXY_ERGOD, true);
                            AddFieldValues(ref rows[0], rows[j], csSKRATISEIS_NON_MISTHOS_ERGAZ, true);
                            AddFieldValues(ref rows[0], rows[j], csSKRATISEIS_NON_MISTHOS, true);
                        }
                        // Each removed row's messages are moved to the surviving row first, using
                        // indices taken just before the removal, because removing shifts every
                        // later row down by one and MoveRowMessages re-keys to match.
                        for (int j = 1; j < rows.Length; j++)
                        {
                            MoveRowMessages(ref messages, tbl.Rows.IndexOf(rows[j]), tbl.Rows.IndexOf(rows[0]));
                            tbl.Rows.Remove(rows[j]);
                        }
                        rows = null;
                    }
                    // The loop condition re-reads Rows.Count because merges shrink the table. On
                    // an empty table the first Rows[0] access throws, and the catch finds rows
                    // null, so nothing is reported.
                    i++;
                } while (i < tbl.Rows.Count);
            }
            catch
            {
                // rows is set to null after each completed merge, so a non-null rows here means
                // the failure hit the group in progress; only its rows still in the table get the
                // message, whose id_periodos and xrisi come from row i.
                if (rows != null)
                {
                    message = PeriodJoinErrorMsg.Replace("{idPeriodos}", tbl.Rows[i][csID_PERIODOS].ToString().Trim());  
                    message = message.Replace("{xrisi}", tbl.Rows[i][csXRISI].ToString().Trim());
                    for (int k = 0; k < rows.Length; k++)
                    {
                        int rowIdx = tbl.Rows.IndexOf(rows[k]);
                        if (rowIdx >= 0)
                            AddMessage(ref messages, rowIdx, new PluginMessage(message, PluginMessage.Message_Type.Error, rowIdx));
                    }
                }
            }
        }        
        /// <summary>
        /// Adds sourceRow's value into destRow for one field. Both non-zero: summed, as float when
        /// isDecimal (every call here passes true) or as int otherwise, and stored as text, so 10.5
        /// and 2 give 12.5. Destination blank or zero: a non-blank source replaces it, so 0 and 3
        /// give 3. Destination non-zero, source blank or zero: unchanged. Non-numeric text makes
        /// Convert.ToSingle throw to the caller.
        /// </summary>
        private void AddFieldValues(ref DataRow destRow, DataRow sourceRow, string fieldName, bool isDecimal)
        {
            string destField = destRow[fieldName].ToString().Trim();
            string sourceField = sourceRow[fieldName].ToString().Trim();
            if (destField != null && destField.Length > 0 && Convert.ToSingle(destField) != 0)
            {
                if (sourceField != null && sourceField.Length > 0 &&  Convert.ToSingle(sourceField) != 0)
                {
                    if (isDecimal)
                    {
                        destRow[fieldName] = Convert.ToString(Convert.ToSingle(destField) + Convert.ToSingle(sourceField));
                    }
                    else
                    {
                        destRow[fieldName] = Convert.ToString(Convert.ToInt32(destField) + Convert.ToInt32(sourceField));
                    }
                }
            }
            else
            {
                if (sourceField != null && sourceField.Length > 0)
                {
                    destRow[fieldName] = sourceField;                    
                }
            }
        }
        /// <summary>
        /// Returns the employee's hrdate from the database, or DateTime.MinValue when id_empStr is
        /// blank or no row comes back, so a comparison against it then never reports a period date
        /// as too early. A NULL hrdate or an id SqlNumber rejects makes it throw
        /// PluginException(FailedToExecDBQueryErrorMsg).
        /// </summary>
        private DateTime GetHRDateFromIDEmp(string id_empStr)
        {
            string query;
            object value = null;
            DateTime dt = DateTime.MinValue;
            try
            {
                if (id_empStr.Length > 0)
                {
                    query = csSelectHRDateFromIDEmp.Replace("{id_emp}",SqlNumber(id_empStr));

                    value = ReturnQueryObject(dbConnectionStr, query);
                    if (value != null)
                    {
                        dt = Convert.ToDateTime(value);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, ex);
            }
            return dt;
        }        
        /// <summary>
        /// Resolves the employee id for a periodoi_data row, trying the date-ranked query first and
        /// the plain one after a failure; -1 means none found. When the ranked query ran and
        /// returned -1, the fallback applies the same company, branch and xrisi 0/id_periodos 0
        /// filter and finds nothing either, so it changes the outcome only when the first attempt
        /// threw.
        /// </summary>
        private int CheckEmpAgainstCmpBranchPerDate(string empCode, string id_cmp, string cod_ypokat, string xrisi, string id_periodos, string Periodos_date)
        {
            int retVal = -1;
            try
            {
                if (empCode.Length > 0)
                {
                    string query; 
                    // DateTime.Parse of an empty or unreadable period date throws into the catch,
                    // which hands the decision to the fallback.
                    System.DateTime StartDate = System.DateTime.Parse(Periodos_date);
                    query = csSelectEmpIDSQLQueryFromCodeHRDateFRdate;                    
                    query = query.Replace("{code}",SqlText(empCode));
                    query = query.Replace("{id_cmp}",SqlNumber(id_cmp));
                    query = query.Replace("{cod_ypokat}",SqlText(cod_ypokat));
                    // xrisi goes through SqlText because it ends up inside quoted date literals:
                    // xrisi 2023 yields '2023-01-01' and '2023-04-30' in the ranking.
                    query = query.Replace("{xrisi}",SqlText(xrisi));
                    query = query.Replace("{id_periodos}",SqlNumber(id_periodos));
                    query = query.Replace("{periodos_date}",StartDate.ToString("yyyy-MM-dd"));

                    retVal = ReturnQueryValue(dbConnectionStr, query);
                }
            }
            catch
            {
                retVal = -1;
            }
            // Also reached when empCode is blank; the fallback then returns -1 at once.
            if (retVal == -1)
            {
                retVal = CheckEmpAgainstCmpAndBranch(empCode, id_cmp, cod_ypokat);
            }
            return retVal;
        }
        /// <summary>
        /// Plain lookup without date ranking; any failure, an SqlNumber rejection or a query error
        /// included, is swallowed and gives -1.
        /// </summary>
        private int CheckEmpAgainstCmpAndBranch(string empCode,string id_cmp, string cod_ypokat)
        {
            int retVal = -1;
            try
            {
                if (empCode.Length > 0)
                {
                    string query = csSelectEmpIDSQLQueryFromCode.Replace("{code}",SqlText(empCode));
                    query = query.Replace("{id_cmp}",SqlNumber(id_cmp));
                    query = query.Replace("{cod_ypokat}",SqlText(cod_ypokat));
                    retVal = ReturnQueryValue(dbConnectionStr, query);
                }
            }
            catch
            {
            }
            return retVal;
        }        
        /// <summary>
        /// True only when the query returns 1. It does not catch, so a rejected id or a query error
        /// propagates as PluginException.
        /// </summary>
        private bool IsEmpRegForCmpAndBranch(string id_empStr, string id_cmpStr, string cod_ypokatStr)
        {
            string query = csSelectEmpFromCmpAndBranch.Replace("{id_emp}", SqlNumber(id_empStr));
            query = query.Replace("{id_cmp}", SqlNumber(id_cmpStr));
            query = query.Replace("{cod_ypokat}", SqlText(cod_ypokatStr));
            if (ReturnQueryValue(dbConnectionStr, query) != 1)
                return false;
            return true;
        }        
        /// <summary>
        /// True only when a cmp row matches name and vat. The vat must be non-blank and convert to
        /// an Int32 above 0; one that fails, such as text with letters or a value beyond Int32, is
        /// swallowed and counts as not in the database. A nine-digit vat fits Int32, and having
        /// passed that conversion it is placed in the query unquoted.
        /// </summary>
        private bool IsCompanyInDBCmp(string compName, string compVat)
        {
            int res = -1;
            try
            {
                if (compName.Length > 0 && compVat.Length > 0 && Convert.ToInt32(compVat) > 0)
                {
                    string query = csSelectCompaniesFromCMPSQLQuery.Replace("{name}", SqlText(compName));
                    query = query.Replace("{vat}", compVat);
                    res = ReturnQueryValue(dbConnectionStr, query);
                }
            }
            catch
            {
            }
            if (res != 1)
            {
                return false;
            }
            return true;
        }        
        /// <summary>
        /// Same rules as IsCompanyInDBCmp plus a non-blank branch code; any failure, including a
        /// subquery matching several companies, counts as not found.
        /// </summary>
        private bool IsCompanyBranchIDInDB(string compName, string compVat, string branchIDStr)
        {
            int res = -1;
            try
            {
                if (compName.Length > 0 && compVat.Length > 0 && Convert.ToInt32(compVat) > 0 && branchIDStr.Length > 0)
                {
                    string query = csSelectBranchIDsForCompSQLQuery.Replace("{name}", SqlText(compName));
                    query = query.Replace("{vat}", compVat);
                    query = query.Replace("{branch_id}", SqlText(branchIDStr));
                    res = ReturnQueryValue(dbConnectionStr, query);
                }
            }
            catch
            {
            }            
            if (res != 1)
                return false;
            return true;
        }        
        #endregion        
        /// <summary>
        /// Makes a value safe for use inside a quoted SQL string literal.
        /// </summary>
        private string SqlText(string value)
        {
            // Doubles each single quote, so a'b becomes a''b and stays one literal inside the
            // quotes of the templates. A null comes back as null.
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Returns the value when it is a plain number, so that it can be placed in a query unquoted.
        /// </summary>
        private string SqlNumber(string value)
        {
            // After trimming, accepts an optional sign, digits and at most one point, and needs at
            // least one digit: " -12 " gives "-12" and "3.5" passes, while "", ".", "1e3", "1,5"
            // and "1.2.3" throw PluginException(FailedToExecDBQueryErrorMsg). The returned text
            // goes into queries unquoted. Callers differ on that exception: some catch it and flag
            // or skip the row, others let it end the run.
            string number = (value == null) ? string.Empty : value.Trim();
            int start = (number.Length > 0 && (number[0] == '-' || number[0] == '+')) ? 1 : 0;
            bool digitFound = false;
            bool pointFound = false;
            for (int k = start; k < number.Length; k++)
            {
                if (number[k] >= '0' && number[k] <= '9')
                    digitFound = true;
                else if (number[k] == '.' && !pointFound)
                    pointFound = true;
                else
                    throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg);
            }
            if (!digitFound)
                throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg);
            return number;
        }
        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no row; a NULL
        /// cell comes back as DBNull.Value, not null. Failures become
        /// PluginException(FailedToExecDBQueryErrorMsg), and the connection is closed in finally.
        /// </summary>
        private object ReturnQueryObject(string connectionStr, string query)
        {
            System.Data.OleDb.OleDbConnection conn = null;
            OleDbCommand cmd = null;
            object returnVal = null;
            try
            {
                conn = new System.Data.OleDb.OleDbConnection(connectionStr);
                cmd = new System.Data.OleDb.OleDbCommand(query, conn);
                conn.Open();
                OleDbDataReader myReader = cmd.ExecuteReader();
                if (myReader.Read())
                {
                    returnVal = myReader[0];
                }
            }
            catch (System.Data.OleDb.OleDbException oleDBEx)
            {
                throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, oleDBEx);
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, ex);
            }
            finally
            {
                conn.Close();
            }
            return returnVal;
        }        
        /// <summary>
        /// Opens a new connection per call and casts ExecuteScalar's result to int. No row gives
        /// null and a NULL, text or non-int number fails the cast; these and any OleDb error become
        /// PluginException(FailedToExecDBQueryErrorMsg). The connection is closed in finally
        /// whatever happens, so each row and check pays for its own connection.
        /// </summary>
        private int ReturnQueryValue(string connectionStr, string query)
        {
            System.Data.OleDb.OleDbConnection conn = null;
            OleDbCommand cmd = null;
            int result = -1;
            try
            {
                conn = new System.Data.OleDb.OleDbConnection(connectionStr);
                cmd = new System.Data.OleDb.OleDbCommand(query, conn);
                conn.Open();
                result = (int)cmd.ExecuteScalar();
            }
            catch (System.Data.OleDb.OleDbException oleDBEx)
            {
                throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, oleDBEx);
            }
            catch (Exception ex)
            {
                throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, ex);
            }
            finally
            {
                conn.Close();
            }
            return result;
        }        
        /// <summary>
        /// Appends msg to the list for rowNum, creating the SortedList on first use and a row's
        /// list on its first message, so each row keeps its messages in the order they were added.
        /// The PluginMessage also stores the row number it was created with.
        /// </summary>
        private void AddMessage(ref SortedList messages, int rowNum, PluginMessage msg)
        {
            ArrayList messageList = null;
            int indexPos = -1;
            if (messages == null)
                messages = new SortedList();
            indexPos = messages.IndexOfKey(rowNum);
            if (indexPos >= 0)
            {
                messageList = (ArrayList)messages.GetByIndex(indexPos);
                messageList.Add(msg);
                messages.SetByIndex(indexPos, messageList);
            }
            else
            {
                messageList = new ArrayList();
                messageList.Add(msg);
                messages.Add(rowNum, messageList);
            }
        }        
        /// <summary>
        /// Re-keys messages for the removal of row removedRow, whose messages join keptRow's; both
        /// indices are from before the removal. Example: keys {0, 2, 3}, removed 2, kept 0: key 2
        /// becomes 0 and its list is appended to row 0's, key 3 becomes 2. When keptRow lies after
        /// removedRow its key drops by one too, matching the row's new position. A removedRow of -1
        /// leaves messages untouched.
        /// </summary>
        private void MoveRowMessages(ref SortedList messages, int removedRow, int keptRow)
        {
            if (messages == null || removedRow < 0)
                return;
            SortedList shifted = new SortedList();
            foreach (DictionaryEntry entry in messages)
            {
                int key = (int)entry.Key;
                if (key == removedRow)
                    key = keptRow;
                if (key > removedRow)
                    key--;
                ArrayList existing = (ArrayList)shifted[key];
                if (existing == null)
                    shifted.Add(key, entry.Value);
                else
                    existing.AddRange((ArrayList)entry.Value);
            }
            messages = shifted;
        }
        public double CDbl(object o)
        {
            try
            {
                if(o!=null)
                {
                    if(o!=System.DBNull.Value)
                        return Convert.ToDouble(o);
                    else
                        return(double)0;
                }
                else
                    return(double)0;
            }
            catch
            {
                return(double)0;
            }
        }        
		/// <summary>
		/// Returns true for null or empty input; otherwise the input must be nine characters whose
		/// weighted sum of the first eight matches the ninth. The callers in this class pass only
		/// non-blank, all-digit, zero-padded text.
		/// </summary>
		public bool IsValidAFM(string AFMString)
		{
			if (AFMString == null || AFMString == "")
				return true;
			bool bErr			= false;
			string cString		= "0123456789"; 
			string afm			= AFMString.Substring(0,1);
			double dAfm			= CDbl(afm.IndexOf(cString,0));
			//Vriskei thn thesh mesa sthn cString ths polhs. Epistrefei (-1) an den to vrei.

			double dTmp;
			double sum			= 0;
			int j				= 0;
			int k				= 0;
			
			// dAfm holds -1 here, since IndexOf looks for the ten-character cString inside a
			// one-character string, so this block runs for every non-empty input.
			if (AFMString != "" && dAfm != 0)
			{
				if (AFMString.Length != 9)
				{
					return bErr;
				}
				
				//elegxos ean o ari8mos den periexei alla pedia

				dAfm = CDbl(AFMString.IndexOfAny("^0123456789".ToCharArray(), 0));
            
				//elegxos koustring ths polhs

				for( k = 8 ; k >= 1 ; k-- )
				{
					// The first eight characters are weighted 2^8 down to 2^1, so for 123456783
					// the sum is 256+256+192+128+80+48+28+16 = 1004.
					sum += System.Math.Pow(2,k) * CDbl(AFMString.Substring(j,1));
					j++;
				}
				// 1004 % 11 is 3, which equals the ninth digit, so 123456783 passes. A remainder
				// of 10 counts as 0, so such a sum requires a last digit of 0.
				dTmp = sum % 11;

				if (dTmp == 10)
					dTmp = 0;

				if (dTmp == CDbl(AFMString.Substring(8,1)))
				{
					// To ΑΦΜ είναι σωστό //
					return true;
				}
			}
			return bErr;
		}
    }
}
