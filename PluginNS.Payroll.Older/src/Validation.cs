/*
 * Validates and normalises the rows of a DataSet's first table before they are stored. Validate
 * dispatches on RelatedDBTable to one of four table-specific pipelines: cmp, employee,
 * periodoi_data or vardies_legend. Each pipeline runs a fixed sequence of checks that read and
 * often rewrite cells in place, look values up through OLE DB queries with positional ?
 * parameters, and record WARNING or ERROR PluginMessages per row in the shared messages
 * SortedList, keyed by row index. Later checks depend on earlier ones: some read messages left by
 * previous checks, and the periods pipeline fills id_emp before the date and join steps use it.
 * Input that cannot be processed, and unexpected exceptions, reach the caller as PluginException
 * and set AbortAfterExecution.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace PluginNS
{
	public class Validation : PluginInterfaceNS.IPluginInterface
	{
		//Error Msgs
		private const string RelatedDBTableNotSupportedMsg = "dbipExtraMisthodosia Error : Το plugin δεν υποστηρίζει τον πίνακα της βάσης που δόθηκε.";
		private const string InvalidTableSuppliedErrorMsg = "dbipExtraMisthodosia Error : Δόθηκε άδειος πίνακας στο plugin.";
		/// <summary>
		/// Unlike the other templates, which are filled with string.Replace on {name}-style tokens,
		/// this one is filled with String.Format and {0}.
		/// </summary>
		private const string InvalidTableColumnErrorMsg = "dbipExtraMisthodosia Error : Δεν βρέθηκε στήλη με το όνομα {0} στον πίνακα που δόθηκε στο plugin.";
		private const string EmptyDBConnectionStrErrorMsg = "dbipExtraMisthodosia Error : Δόθηκε άδειο connection string στο plugin.";
		private const string EmptyRelatedDBTableErrorMsg = "dbipExtraMisthodosia Error : Δεν δόθηκε τιμή στο RelatedDBTable.";
		private const string FailedToExecDBQueryErrorMsg = "dbipExtraMisthodosia Error : Απέτυχε η εκτέλεση ενός query στη βάση.";
		private const string ErrorOccurredMsg = "dbipExtraMisthodosia Error : Παρουσιάστηκε σφάλμα.";

		//Warning Msgs
		private const string InvalidAFMMsg = "Βρέθηκε μη έγκυρο ΑΦΜ. Η εγγραφή θα καταχωρηθεί στη βάση με μηδενικό ΑΦΜ.";
		private const string MainBranchNotFoundInDBOrInDataMsg = "Δεν βρέθηκε κεντρικό υποκατάστημα για την εταιρία με επωνυμία '{name}' και ΑΦΜ '{vat}' ούτε στη βάση ούτε στα δεδομένα για μεταφορά." +
			"Τα στοιχεία αυτής της εταιρίας (κεντρικό κατάστημα και τυχόν υποκαταστήματα) δεν θα εισαχθούν στη βάση.";
		private const string MainBranchAlreadyExistsInDBMsg = "Δεν έγινε εισαγωγή του κεντρικού υποκαταστήματος της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' γιατί υπήρχε ήδη στη βάση.";
		private const string DuplicateMainBranchesInDataMsg = "Βρέθηκαν πολλαπλές καταχωρήσεις κεντρικού υποκαταστήματος για την εταιρία με επωνυμία '{name}' και ΑΦΜ '{vat}' στα δεδομένα για μεταφορά. Τα στοιχεία αυτής της εταιρίας (κεντρικό κατάστημα και τυχόν υποκαταστήματα) δεν θα εισαχθούν στη βάση.";
		private const string NoMainBranchForOtherBranchFoundMsg = "Δεν έγινε εισαγωγή του υποκαταστήματος '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' γιατί δεν βρέθηκε το κεντρικό υποκατάστημα ούτε στη βάση ούτε στα δεδομένα για μεταφορά.";
		private const string CompanyBranchIDAlreadyExistsInDBMsg = "Δεν έγινε εισαγωγή του υποκαταστήματος '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' γιατί υπήρχε ήδη στη βάση.";
		private const string DuplicateCompanyBranchIDInDataMsg = "Βρέθηκαν πολλαπλές καταχωρήσεις του υποκαταστήματος '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}' στα δεδομένα για μεταφορά. Τα υποκαταστήματα αυτά δεν θα εισαχθούν στη βάση.";
		private const string MainBranchDescrChangedMsg = "Δεν βρέθηκε περιγραφή για το κεντρικό υποκατάστημα της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}'. Η περιγραφή που θα χρησιμοποιηθεί θα είναι 'ΚΕΝΤΡΙΚΟ'.";
		private const string BranchDescrChangedMsg = "Δεν βρέθηκε περιγραφή για το υποκατάστημα '{cod_ypokat}' της εταιρίας με επωνυμία '{name}' και ΑΦΜ '{vat}'. Η περιγραφή που θα χρησιμοποιηθεί θα είναι 'ΥΠΟΚΑΤΑΣΤΗΜΑ'.";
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
		private const string PeriodDateAndIDPeriodMismatchErrMsg = "Δεν συμφωνεί η ημερομηνία υπολογισμού με την περιγραφή της περιόδου. Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
		private const string AsfalistikesImeresEmptyErrMsg = "Δεν δόθηκε τιμή στο υποχρεωτικό πεδίο '{field}'.Η εγγραφή δεν θα καταχωρηθεί στη βάση.";

		//CSV FIELDS
		private const string csIS_MAIN = "is_main";
		/// <summary>
		/// Column names expected in Tables[0]. Every row access goes through these names, so a
		/// column that is absent makes the DataRow indexer throw ArgumentException.
		/// </summary>
		private const string csCOD_YPOKAT = "cod_ypokat";
		private const string csNAME = "name";
		private const string csSURNAME = "surname";
		private const string csVAT = "vat";
		private const string csCMP = "cmp";
		private const string csPERIODOI_DATA = "periodoi_data";
		private const string csVARDIES_LEGEND = "vardies_legend";
		private const string csXRISI = "xrisi";
		private const string csID_PERIODOS = "id_periodos";
		private const string csEMPLOYEE = "employee";
		private const string csDef_COD_YPOKAT = "0000";
		private const string csDESCR = "descr";
		/// <summary>
		/// Defaults that CheckBranchDescription writes into an empty descr, for main rows and for
		/// other branches respectively.
		/// </summary>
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
		private const string csID_KPK = "id_kpk";
		private const string csID_EMP = "id_emp";
		private const string csID_CMP = "id_cmp";
		private const string csCODE = "code";
		private const string csYEXP = "yexp";
		private const string csWORKING_DAYS = "working_days";
		private const string csM_APODOXES = "m_apodoxes";
		private const string csSKRATISEIS_ERGAZ = "skratiseis_ergaz";
		private const string csFMY = "fmy";
		private const string csSKRATISEIS_ERGOD = "skratiseis_ergod";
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
		private const string csSALARY_AGREED = "salary_agreed";
		private const string csVAC_SUM_DAYS = "vac_sum_days";

		//Field Names
		private const string csSURNAME_MSG = "ΕΠΙΘΕΤΟ";
		/// <summary>
		/// Labels substituted for the {field} token in the EmptyFieldMsg, InvalidValueMsg and date
		/// messages.
		/// </summary>
		private const string csNAME_MSG = "ΟΝΟΜΑ";
		private const string csCODE_MSG = "ΚΩΔΙΚΟΣ ΕΡΓΑΖΟΜΕΝΟΥ";
		private const string csXRONIA_PROYPIRESIAS_EIDIKOTITAS_MSG = "ΧΡΟΝΙΑ ΠΡΟΫΠΗΡΕΣΙΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
		private const string csMINES_PROYPIRESIAS_EIDIKOTITAS_MSG = "ΜΗΝΕΣ ΠΡΟΫΠΗΡΕΣΙΑΣ ΕΙΔΙΚΟΤΗΤΑΣ";
		private const string csXRONIA_PROYPIRESIAS_ALL_MSG = "ΧΡΟΝΙΑ ΠΡΟΫΠΗΡΕΣΙΑΣ ΑΝΕΞΑΡΤΗΤΩΣ ΕΙΔΙΚΟΤΗΤΑΣ";
		private const string csMINES_PROYPIRESIAS_ALL_MSG = "ΜΗΝΕΣ ΠΡΟΫΠΗΡΕΣΙΑΣ ΑΝΕΞΑΡΤΗΤΩΣ ΕΙΔΙΚΟΤΗΤΑΣ";
		private const string csXRISI_MSG = "ΧΡΗΣΗ";
		private const string csSALARY_AGREED_MSG = "ΣΥΜΦΩΝΗΘΕΙΣ ΜΙΣΘΟΣ";
		private const string csMIKTES_APODOXES_MSG = "ΜΙΚΤΕΣ ΑΠΟΔΟΧΕΣ";
		private const string csSKRATISEIS_ERGAZ_MSG = "ΚΡΑΤΗΣΕΙΣ ΕΡΓΑΖΟΜΕΝΟΥ";
		private const string csSKRATISEIS_ERGOD_MSG = "ΚΡΑΤΗΣΕΙΣ ΕΡΓΟΔΟΤΗ";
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

		//Legend Names
		private const string csVARDIES_LEGEND_Legend = "legend";
		private const string csVARDIES_LEGEND_Schedule = "schedule";
		private const string csVARDIES_LEGEND_TimeBreak = "time_break";
		private const string csVARDIES_LEGEND_TimeOff = "time_off";

		//VARDIES_LEGEND Field Names
		private const string csVARDIES_LEGEND_Legend_MSG = "ΚΩΔΙΚΟΣ";
		/// <summary>
		/// The legend label is the one CheckVARDIES_LEGENDDataFormat puts into EmptyFieldMsg when a
		/// legend cell is blank.
		/// </summary>
		private const string csVARDIES_LEGEND_Schedule_MSG = "ΠΕΡΙΓΡΑΦΗ";
		private const string csVARDIES_LEGEND_TimeBreak_MSG = "ΔΙΑΛΛΕΙΜΑ";
		private const string csVARDIES_LEGEND_TimeOff_MSG = "ΡΕΠΟ";

		//SQL Statements
		private const string csSelectCompaniesFromCMPSQLQuery =

@"if exists 
             (select name, vat
               from cmp 
               where name = ?
               and vat = ?) 
				select 1
				else   
				select 0  
				";

		/// <summary>
		/// The query above returns 1 or 0 for a company with the given name and vat. Every
		/// statement binds its ? markers by position, in the order the arguments are passed to
		/// ReturnQueryValue or ReturnQueryObject. This one returns 1 when cod_ypokat exists for the
		/// company found by name and vat, else 0. Its arguments are name, vat and cod_ypokat, in
		/// that order.
		/// </summary>
		private const string csSelectBranchIDsForCompSQLQuery =

@"if exists 
                    (select cod_ypokat 
					from cmp_ypokat 
					where id_cmp =  (select id_cmp 
					from cmp 
					where name = ?
					and vat = ?)
					and cod_ypokat = ?)
					select 1 
					else 
					select 0 
					";

		/// <summary>
		/// T-SQL batch that returns the id_emp of an employee with the given code who already has a
		/// periodoi_data row for the given id_cmp and cod_ypokat, or -1 when there is none. Its
		/// arguments are code, id_cmp and cod_ypokat. The result is read as an int by
		/// ReturnQueryValue.
		/// </summary>
		private const string csSelectEmpIDSQLQueryFromCode =

@"declare @id_emp int; select @id_emp = e.id_emp from employee e join periodoi_data pd on pd.id_emp = e.id_emp and e.code = ? and pd.id_cmp = ? and pd.cod_ypokat = ?; if @id_emp is not null 
   select @id_emp else 
   select -1";

		/// <summary>
		/// Returns 1 or 0 depending on whether a periodoi_data row exists with that id_emp, id_cmp
		/// and cod_ypokat.
		/// </summary>
		private const string csSelectEmpFromCmpAndBranch =

@"if exists 
                    (select id_emp 
					from periodoi_data
					where id_emp = ?
					and id_cmp = ? 
					and cod_ypokat = ?) 
					select 1 
					else 
					select 0 
					";

		/// <summary>
		/// Returns hrdate as a single value. It is read through ReturnQueryObject because the value
		/// is not an int.
		/// </summary>
		private const string csSelectHRDateFromIDEmp = @"select hrdate
				             from employee
				             where id_emp = ?					";

		/// <summary>
		/// Returns 1 or 0 depending on whether id_cmp exists in cmp.
		/// </summary>
		private const string csSelectCmpFromDB =

@"if exists 
   (select id_cmp 
    from cmp 
    where id_cmp = ?) 
       select 1 else 
       select 0 ";

		/// <summary>
		/// Returns 1 or 0 for the id_cmp and cod_ypokat pair in cmp_ypokat. The company is matched
		/// by id here, not by name and vat as in csSelectBranchIDsForCompSQLQuery.
		/// </summary>
		private const string csSelectCodYpokatForCmp =

@"if exists 
   (select cod_ypokat 
    from cmp_ypokat 
    where id_cmp = ?
    and cod_ypokat = ?) 
        select 1 else 
        select 0 ";

		#region Instance Variables

		/// <summary>
		/// The DataSet under validation. Every check reads and rewrites its first table in place.
		/// </summary>
		private DataSet data;
		private String dbConnectionStr;
		private String relatedDBTable;
		private String info;
		private String logistPlanType;
		private String logistAnalyticPlanType;
		private bool abortAfterExecution;
		private ArrayList postDDLs;
		private ArrayList preDDLs;
		private ArrayList afterDDLs;
		/// <summary>
		/// Per-row results. The key is the row index in Tables[0] and the value is an ArrayList of
		/// PluginMessage. AddMessage creates it on first use, and every check passes it by ref.
		/// </summary>
		private SortedList messages;

		#endregion

		#region Properties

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

		public String RelatedDBTable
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

		public String ConnectionString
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

		public String LogistPlanType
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

		public String LogistAnalyticPlanType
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

		public String Info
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

		/// <summary>
		/// Validate resets this to false at the start of each run and sets it to true whenever it
		/// throws.
		/// </summary>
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
				return postDDLs;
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
				return preDDLs;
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

		#endregion

		#region Public Methods

		/// <summary>
		/// Entry point. It checks the inputs, then runs the pipeline chosen by the lower-cased
		/// RelatedDBTable. Row-level problems do not throw; they are collected in Messages.
		/// Anything that does throw leaves AbortAfterExecution true and reaches the caller as a
		/// PluginException. Exceptions of other types are wrapped under ErrorOccurredMsg.
		/// </summary>
		public void Validate()
		{
			// Χρειάζεται να θέσουμε σε false το abortAfterExecution (αν είχε προηγηθεί κάποια εκτέλεση του plugin)
			// γιατί αλλιώς αυτή η τρέχουσα εκτέλεση θα ξεκινήσει με true.
			try
			{
				abortAfterExecution = false;

				CheckSuppliedData(data, dbConnectionStr, relatedDBTable);

				// ToLower makes the table name case-insensitive. No default case is needed,
				// because CheckSuppliedData has already thrown for any other name.
				switch (relatedDBTable.ToLower())
				{
					case csCMP:
						ValidateCMP();
						break;
					case csEMPLOYEE:
						ValidateEMPLOYEE();
						break;
					case csPERIODOI_DATA:
						ValidatePERIODS();
						break;
					case csVARDIES_LEGEND:
						ValidateVARDIES_LEGEND();
						break;
				}
			}
			catch (PluginInterfaceNS.PluginException ex)
			{
				// PluginExceptions raised by the checks are passed on with only the abort flag
				// added.
				abortAfterExecution = true;
				throw ex;
			}
			catch (Exception ex)
			{
				abortAfterExecution = true;
				throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Throws a PluginException before any row is touched in these cases: a missing DataSet or
		/// table parts, an empty connection string, a null table name, a name other than the four
		/// handled, or a cmp or employee table without a vat column. An empty string as table name
		/// is not null, so it is rejected as unsupported rather than as empty. The periodoi_data
		/// and vardies_legend tables get no column check here. A column missing there surfaces
		/// later, when a row is indexed by that name.
		/// </summary>
		private void CheckSuppliedData(DataSet suppliedDataset, String connStr, String relatedDBTbl)
		{
			if (suppliedDataset == null || suppliedDataset.Tables == null || suppliedDataset.Tables[0].Columns == null || suppliedDataset.Tables[0].Rows == null)
			{
				throw new PluginInterfaceNS.PluginException(InvalidTableSuppliedErrorMsg);
			}

			if ((connStr == null) || (connStr.Length == 0))
			{
				throw new PluginInterfaceNS.PluginException(EmptyDBConnectionStrErrorMsg);
			}

			if (relatedDBTbl == null)
			{
				throw new PluginInterfaceNS.PluginException(EmptyRelatedDBTableErrorMsg);
			}

			//Έλεγχος επικεφαλίδων file σε σχέση με τον πίνακα της βάσης δεδομένων.
			if (relatedDBTbl.ToLower() == csCMP)
			{
				if (!suppliedDataset.Tables[0].Columns.Contains(csVAT))
				{
					//Οι επικεφαλίδες του .csv αρχείου πρέπει να είναι ίδιες με τα ονόματα των πεδίων του πίνακα.
					throw new PluginInterfaceNS.PluginException(String.Format(InvalidTableColumnErrorMsg, csVAT));
				}
			}

			else if (relatedDBTbl.ToLower() == csEMPLOYEE)
			{
				if (!suppliedDataset.Tables[0].Columns.Contains(csVAT))
				{
					throw new PluginInterfaceNS.PluginException(String.Format(InvalidTableColumnErrorMsg, csVAT));
				}
			}

			else if (relatedDBTbl.ToLower() == csPERIODOI_DATA)
			{
			}

			else if (relatedDBTbl.ToLower() == csVARDIES_LEGEND)
			{
			}

			else
			{
				throw new PluginInterfaceNS.PluginException(RelatedDBTableNotSupportedMsg);
			}
		}

		/// <summary>
		/// Order matters here. Invalid vat values are zeroed first, so the company lookups that
		/// follow see '0' and treat those companies as absent from the database. Descriptions are
		/// then defaulted, with WARNINGs only. Finally, CheckBranchIDUnique reads the ERRORs that
		/// CheckMainBranchExistsAndUnique left on main rows to decide whether a branch has a usable
		/// main branch.
		/// </summary>
		private void ValidateCMP()
		{
			CheckAndReplaceInvalidAFM(data.Tables[0], csVAT, ref messages);
			CheckBranchDescription(data.Tables[0], ref messages);
			CheckMainBranchExistsAndUnique(data.Tables[0], ref messages);
			CheckBranchIDUnique(data.Tables[0], ref messages);
		}

		/// <summary>
		/// Format checks run before the database and date steps, so a single row can collect
		/// several ERRORs. Employee vat goes through the same replacement as company vat, so an
		/// empty vat also becomes '0' with a WARNING.
		/// </summary>
		private void ValidateEMPLOYEE()
		{
			CheckEmployeeDataFormat(data.Tables[0], ref messages);
			CheckCmpAndBranchIDExistInDB(data.Tables[0], ref messages);
			CheckAndReplaceInvalidAFM(data.Tables[0], csVAT, ref messages);
			ProcessDateTimeFields(csEMPLOYEE, data.Tables[0], ref messages);
		}

		/// <summary>
		/// The steps must run in this order. id_emp is filled from the database before
		/// ProcessDateTimeFields compares against the hire date, and before JoinPeriodsIfNeeded
		/// groups rows by id_emp. id_kpk is read for messages by ProcessDateTimeFields and is
		/// blanked only at the very end.
		/// </summary>
		private void ValidatePERIODS()
		{
			CheckPeriodsDataFormat(data.Tables[0], ref messages);
			CheckCmpAndBranchIDExistInDB(data.Tables[0], ref messages);

			DataTable tbl = data.Tables[0];
			int id_emp = 0;

			for (int i = 0; i < tbl.Rows.Count; i++)
			{
				// id_kpk carries the employee code. A negative result (-1 for an empty code, no
				// match or a failed query) is reported as an ERROR, and id_emp is then left as
				// supplied.
				if ((id_emp = CheckEmpAgainstCmpAndBranch(tbl.Rows[i][csID_KPK].ToString().Trim(), tbl.Rows[i][csID_CMP].ToString().Trim(), tbl.Rows[i][csCOD_YPOKAT].ToString().Trim())) < 0)
				{
					string errMsg = EmployeeNotRegForCmpAndBranchMsg.Replace("{code}", tbl.Rows[i][csID_KPK].ToString());
					errMsg = errMsg.Replace("{cod_ypokat}", tbl.Rows[i][csCOD_YPOKAT].ToString());

					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				else
				{
					// The id found in the database overwrites whatever id_emp the row carried.
					tbl.Rows[i][csID_EMP] = id_emp;
				}
			}

			ProcessDateTimeFields(csPERIODOI_DATA, data.Tables[0], ref messages);

			// Joining removes rows and renumbers message keys to match. Any row index taken before
			// this call may therefore point to a different row afterwards.
			JoinPeriodsIfNeeded(data.Tables[0], ref messages);

			for (int i = 0; i < tbl.Rows.Count; i++)
			{
				// After the join, id_kpk is blanked on every remaining row; no later step in this
				// class reads it.
				tbl.Rows[i][csID_KPK] = string.Empty;
			}
		}

		private void ValidateVARDIES_LEGEND()
		{
			DataTable tbl = data.Tables[0];
			CheckVARDIES_LEGENDDataFormat(tbl, ref messages);			
		}

		/// <summary>
		/// A DBNull cell prints as an empty string, so it fails the length test just as blank text
		/// does. A table without the legend column throws from the indexer, and Validate wraps that
		/// as ErrorOccurredMsg.
		/// </summary>
		private void CheckVARDIES_LEGENDDataFormat(DataTable tbl, ref SortedList messages)
		{
			for (int i = 0; i < tbl.Rows.Count; i++)
			{				
				if ((tbl.Rows[i][csVARDIES_LEGEND_Legend] == null) || (tbl.Rows[i][csVARDIES_LEGEND_Legend].ToString().Trim().Length == 0))
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csVARDIES_LEGEND_Legend_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}
			}
		}

		/// <summary>
		/// For each row with a non-empty id_cmp, this checks that the company exists, and only then
		/// that cod_ypokat exists for it. Rows with an empty id_cmp are skipped entirely, and an
		/// empty cod_ypokat skips the branch check. A failed query becomes a per-row ERROR instead
		/// of aborting the run.
		/// </summary>
		private void CheckCmpAndBranchIDExistInDB(DataTable tbl, ref SortedList messages)
		{
			string errMsg = null;
			string branchID = null;
			string query = null;

			for (int i = 0; i < tbl.Rows.Count; i++)
			{
				//Check for id_cmp...
				if (tbl.Rows[i][csID_CMP] != null && tbl.Rows[i][csID_CMP].ToString().Length > 0)
				{
					try
					{
						query = csSelectCmpFromDB;
						// The existence queries return 1 or 0, so a value below 1 means not found.
						if (ReturnQueryValue(dbConnectionStr, query, tbl.Rows[i][csID_CMP].ToString().Trim()) < 1)
						{
							//Η εταιρία που αντιστοιχίστηκε στην εγγραφή δεν υπάρχει στη βάση. Η εγγραφή δεν θα καταχωρηθεί στη βάση.
							AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(CompanyNotFoundInDBMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
						}
							//...and then cod_ypokat.
						else if (tbl.Rows[i][csCOD_YPOKAT] != null && tbl.Rows[i][csCOD_YPOKAT].ToString().Length > 0)
						{
							branchID = tbl.Rows[i][csCOD_YPOKAT].ToString().Trim();

							query = csSelectCodYpokatForCmp;

							if (ReturnQueryValue(dbConnectionStr, query, tbl.Rows[i][csID_CMP].ToString(), branchID) < 1)
							{
								errMsg = BranchIDNotFoundForCmpInDBMsg.Replace("{cod_ypokat}", branchID);
								//Δεν βρέθηκε υποκατάστημα με κωδικό '{cod_ypokat}' για την εταιρία που αντιστοιχίστηκε στην εγγραφή. Η εγγραφή δεν θα καταχωρηθεί στη βάση.
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
							}
						}
					}
					catch
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(FailedToExecDBQueryErrorMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
			}
		}

		/// <summary>
		/// Requires code, surname and name to be non-blank after trimming. The experience counts
		/// are converted only to test them: yexp, yexp_all and mexp_all to Byte (0..255), mexp to
		/// Int16 (-32768..32767). Empty counts are allowed, and no value is rewritten. For example,
		/// '300' in yexp fails ToByte and gives an ERROR, while '300' in mexp passes.
		/// </summary>
		private void CheckEmployeeDataFormat(DataTable tbl, ref SortedList messages)
		{
			for (int i = 0; i < tbl.Rows.Count; i++)
			{
				//Skip Validation of id_emp
				//Skip Validation of id_cmp
				//Skip Validation of cod_ypokat
				//Skip Validation of id_ergas

				//Validation of code...
				if ((tbl.Rows[i][csCODE] == null) || (tbl.Rows[i][csCODE].ToString().Trim().Length == 0))
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csCODE_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//Skip Validation of protectcode
				//Skip Validation of afm_hd
				//Skip Validation of doy
				//Skip Validation of sex

				//Validation of surname...
				if ((tbl.Rows[i][csSURNAME] == null) || (tbl.Rows[i][csSURNAME].ToString().Trim().Length == 0))
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csSURNAME_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}
				//Validation of name...
				if ((tbl.Rows[i][csNAME] == null) || (tbl.Rows[i][csNAME].ToString().Trim().Length == 0))
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csNAME_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//yexp
				try
				{
					// The conversion sits inside the try, so a missing column here is reported as
					// an invalid value on every row rather than thrown out of the method.
					if (tbl.Rows[i][csYEXP] != null && tbl.Rows[i][csYEXP].ToString().Length > 0)
					{
						Convert.ToByte(tbl.Rows[i][csYEXP]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csXRONIA_PROYPIRESIAS_EIDIKOTITAS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//mexp
				try
				{
					if (tbl.Rows[i][csMEXP] != null && tbl.Rows[i][csMEXP].ToString().Length > 0)
					{
						Convert.ToInt16(tbl.Rows[i][csMEXP]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csMINES_PROYPIRESIAS_EIDIKOTITAS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//yexp_all
				try
				{
					if (tbl.Rows[i][csYEXP_ALL] != null && tbl.Rows[i][csYEXP_ALL].ToString().Length > 0)
					{
						Convert.ToByte(tbl.Rows[i][csYEXP_ALL]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csXRONIA_PROYPIRESIAS_ALL_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//mexp_all
				try
				{
					if (tbl.Rows[i][csMEXP_ALL] != null && tbl.Rows[i][csMEXP_ALL].ToString().Length > 0)
					{
						Convert.ToByte(tbl.Rows[i][csMEXP_ALL]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csMINES_PROYPIRESIAS_ALL_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}
			}
		}


		/// <summary>
		/// Required fields: xrisi (Int16); m_apodoxes, skratiseis_ergaz, fmy and pliroteo (Single);
		/// working_days (Byte). Each reports an empty-field ERROR when blank, using
		/// AsfalistikesImeresEmptyErrMsg for working_days. The remaining fields are optional and
		/// only need to convert when present. Conversions use the current culture, so the decimal
		/// separator in the data must match it. Length is tested untrimmed, so a whitespace-only
		/// cell is not treated as empty; it fails conversion and gets InvalidValueMsg instead.
		/// </summary>
		private void CheckPeriodsDataFormat(DataTable tbl, ref SortedList messages)
		{
			for (int i = 0; i < tbl.Rows.Count; i++)
			{
				//Skip Validation of id_emp
				//Skip Validation of id_cmp
				//Skip Validation of cod_ypokat
				//Skip Validation of id_kpk

				//Validation of xrisi...
				try
				{
					if (tbl.Rows[i][csXRISI] != null && tbl.Rows[i][csXRISI].ToString().Length > 0)
					{
						Convert.ToInt16(tbl.Rows[i][csXRISI]);
					}
					else
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csXRISI_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csXRISI_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//Skip Validation of vathm

				//salary_agreed
				try
				{
					if (tbl.Rows[i][csSALARY_AGREED] != null && tbl.Rows[i][csSALARY_AGREED].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csSALARY_AGREED]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csSALARY_AGREED_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//m_apodoxes
				try
				{
					if (tbl.Rows[i][csM_APODOXES] != null && tbl.Rows[i][csM_APODOXES].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csM_APODOXES]);
					}
					else
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csMIKTES_APODOXES_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csMIKTES_APODOXES_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//skratiseis_ergaz
				try
				{
					if (tbl.Rows[i][csSKRATISEIS_ERGAZ] != null && tbl.Rows[i][csSKRATISEIS_ERGAZ].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csSKRATISEIS_ERGAZ]);
					}
					else
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csSKRATISEIS_ERGAZ_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csSKRATISEIS_ERGAZ_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//skratiseis_ergod
				try
				{
					if (tbl.Rows[i][csSKRATISEIS_ERGOD] != null && tbl.Rows[i][csSKRATISEIS_ERGOD].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csSKRATISEIS_ERGOD]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csSKRATISEIS_ERGOD_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//fmy
				try
				{
					if (tbl.Rows[i][csFMY] != null && tbl.Rows[i][csFMY].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csFMY]);
					}
					else
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csFMY_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csFMY_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//Skip Validation of kyfr

				//Validation of pliroteo...
				try
				{
					if (tbl.Rows[i][csPLIROTEO] != null && tbl.Rows[i][csPLIROTEO].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csPLIROTEO]);
					}
					else
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(EmptyFieldMsg.Replace("{field}", csPLIROTEO_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csPLIROTEO_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//s_kostos
				try
				{
					if (tbl.Rows[i][csS_KOSTOS] != null && tbl.Rows[i][csS_KOSTOS].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csS_KOSTOS]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csS_KOSTOS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//Skip Validation of psyxargwgopoyn

				//Validation of working_days...
				try
				{
					if (tbl.Rows[i][csWORKING_DAYS] != null && tbl.Rows[i][csWORKING_DAYS].ToString().Length > 0)
					{
						// Byte limits working_days to 0..255. For example, '31' passes and '-1' or
						// '256' is reported as invalid.
						Convert.ToByte(tbl.Rows[i][csWORKING_DAYS]);
					}
					else
					{
						AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(AsfalistikesImeresEmptyErrMsg.Replace("{field}", csWORKING_DAYS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csWORKING_DAYS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//vac_days
				try
				{
					if (tbl.Rows[i][csVAC_DAYS] != null && tbl.Rows[i][csVAC_DAYS].ToString().Length > 0)
					{
						Convert.ToInt16(tbl.Rows[i][csVAC_DAYS]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csVAC_DAYS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//vac_sum_days
				try
				{
					if (tbl.Rows[i][csVAC_SUM_DAYS] != null && tbl.Rows[i][csVAC_SUM_DAYS].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csVAC_SUM_DAYS]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csVAC_SUM_DAYS_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//ill_days1
				try
				{
					if (tbl.Rows[i][csILL_DAYS1] != null && tbl.Rows[i][csILL_DAYS1].ToString().Length > 0)
					{
						Convert.ToByte(tbl.Rows[i][csILL_DAYS1]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csILL_DAYS1_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//ill_days2
				try
				{
					if (tbl.Rows[i][csILL_DAYS2] != null && tbl.Rows[i][csILL_DAYS2].ToString().Length > 0)
					{
						Convert.ToByte(tbl.Rows[i][csILL_DAYS2]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csILL_DAYS2_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//loxia_asf1
				try
				{
					if (tbl.Rows[i][csLOXIA_ASF1] != null && tbl.Rows[i][csLOXIA_ASF1].ToString().Length > 0)
					{
						Convert.ToInt16(tbl.Rows[i][csLOXIA_ASF1]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_ASF1_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//loxia_asf
				try
				{
					if (tbl.Rows[i][csLOXIA_ASF] != null && tbl.Rows[i][csLOXIA_ASF].ToString().Length > 0)
					{
						Convert.ToInt16(tbl.Rows[i][csLOXIA_ASF]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_ASF_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//ill_epid
				try
				{
					if (tbl.Rows[i][csILL_EPID] != null && tbl.Rows[i][csILL_EPID].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csILL_EPID]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csILL_EPID_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//loxia_epid
				try
				{
					if (tbl.Rows[i][csLOXIA_EPID] != null && tbl.Rows[i][csLOXIA_EPID].ToString().Length > 0)
					{
						Convert.ToSingle(tbl.Rows[i][csLOXIA_EPID]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_EPID_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}

				//loxia_no_asf
				try
				{
					if (tbl.Rows[i][csLOXIA_NO_ASF] != null && tbl.Rows[i][csLOXIA_NO_ASF].ToString().Length > 0)
					{
						Convert.ToInt16(tbl.Rows[i][csLOXIA_NO_ASF]);
					}
				}
				catch
				{
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidValueMsg.Replace("{field}", csLOXIA_NO_ASF_MSG), PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
				}
			}
		}

		/// <summary>
		/// Replaces the colName value with '0' and adds a WARNING when the value is null, DBNull or
		/// empty, contains a non-digit after trimming, or fails IsValidAFM after left-padding to
		/// nine digits. Valid values stay in the row exactly as given; the padded form is used only
		/// for the check. For example, '12345678' is tested as '012345678'. Any unexpected failure
		/// is rethrown as a PluginException.
		/// </summary>
		private void CheckAndReplaceInvalidAFM(DataTable tbl, String colName, ref SortedList messages)
		{
			bool fl = true;
			String vatStr = null;

			try
			{
				for (int i = 0; i < tbl.Rows.Count; i++)
				{
					if (tbl.Rows[i][colName] != null && tbl.Rows[i][colName] != DBNull.Value && tbl.Rows[i][colName].ToString().Length > 0)
					{
						try
						{
							vatStr = tbl.Rows[i][colName].ToString().Trim();
							fl = true;
							for (int j = 0; j < vatStr.Length; j++)
							{
								if (!(Char.IsDigit(vatStr[j])))
								{
									fl = false;
									break;
								}
							}

							if (fl)
							{
								if (vatStr.Length < 9)
								{
									vatStr = vatStr.PadLeft(9, '0');
								}

								if (!IsValidAFM(vatStr))
								{
									tbl.Rows[i][colName] = "0";
									AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidAFMMsg, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
								}
							}

							else
							{
								tbl.Rows[i][colName] = "0";
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidAFMMsg, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							// continue skips the fallback below, which handles only the null and
							// empty case.
							continue;
						}
						catch
						{
							tbl.Rows[i][colName] = "0";
							AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidAFMMsg, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							continue;
						}
					}
					tbl.Rows[i][colName] = "0";
					AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(InvalidAFMMsg, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
				}

				// AcceptChanges marks every row Unchanged, so the replacements made above no
				// longer show as modifications in the row state.
				tbl.AcceptChanges();
			}
			catch (Exception ex)
			{
				throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
			}
		}

		/// <summary>
		/// Groups rows by the trimmed, upper-cased name and vat and requires one main branch
		/// (is_main = 1) per company. If the company is already in the database, each of its main
		/// rows gets an ERROR. Otherwise the first main row found is kept, unless there are more.
		/// In that case all of them, the first included, get a duplicate ERROR. If there is no main
		/// row, every row of the company gets an ERROR. A non-numeric is_main throws, and the run
		/// aborts with a PluginException.
		/// </summary>
		private void CheckMainBranchExistsAndUnique(DataTable tbl, ref SortedList messages)
		{
			string cmpName = null;
			string vatStr = null;
			bool isMainInDB = false;
			bool isDuplInFile = false;
			int mainBranchRow = 0;
			String errMsg = null;
			ArrayList processedRows = null;

			try
			{
				//Θα φροντίσουμε να μη δουλεύουμε ξανά με την ίδια σειρά του table, αν δεν χρειαζόμαστε να το κάνουμε.
				processedRows = new ArrayList();

				for (int row = 0; row < tbl.Rows.Count; row++)
				{
					// processedRows holds rows that already have their result from this check. A
					// row without an error is marked only when the outer loop reaches it, so a
					// later row of the same company repeats the whole scan. The Contains guards
					// keep the same message from being added twice.
					if (!processedRows.Contains(row))
					{
						// Keys are compared trimmed and upper-cased, so ' abc ' and 'ABC' are the
						// same company. The upper-cased values are also what IsCompanyInDBCmp
						// sends to the database.
						cmpName = tbl.Rows[row][csNAME].ToString().Trim().ToUpper();
						vatStr = tbl.Rows[row][csVAT].ToString().Trim().ToUpper();

						//Βλέπουμε αν η συγκεκριμένη εταιρία υπάρχει ήδη στη βάση.
						//Αν ναι, όλες οι εγγραφές της με is_main = 1 απορρίπτονται.
						if (IsCompanyInDBCmp(cmpName, vatStr))
						{
							// Only main rows are rejected here; the company's branch rows are left
							// for CheckBranchIDUnique.
							for (int i = 0; i < tbl.Rows.Count; i++)
							{
								if (tbl.Rows[i][csNAME].ToString().Trim().ToUpper() == cmpName && tbl.Rows[i][csVAT].ToString().Trim().ToUpper() == vatStr
									&& (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 1) && !processedRows.Contains(i))
								{
									processedRows.Add(i);
									errMsg = MainBranchAlreadyExistsInDBMsg.Replace("{name}", cmpName);
									errMsg = errMsg.Replace("{vat}", vatStr);
									AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
								}
							}
						}

						else
						{
							mainBranchRow = 0;
							isMainInDB = false;
							isDuplInFile = false;

							// Example: rows 0 and 2 are main rows of company A, row 1 is a branch,
							// and A is not in the database. At row 0, row 0 is kept as first, row
							// 2 gets a duplicate ERROR, and then row 0 gets one too. Row 1 repeats
							// the scan but adds nothing. CheckBranchIDUnique later rejects row 1,
							// because A has no main row without an ERROR.
							for (int i = 0; i < tbl.Rows.Count; i++)
							{
								if (tbl.Rows[i][csNAME].ToString().Trim().ToUpper() == cmpName && tbl.Rows[i][csVAT].ToString().Trim().ToUpper() == vatStr
								   && (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 1))
								{
									//Κρατάμε μόνο την πρώτη εγγραφή που βρίσκουμε με is_main = 1..
									if (!isMainInDB)
									{
										// Going by the code, isMainInDB here records that a main
										// row was found in the data, not in the database.
										isMainInDB = true;
										mainBranchRow = i;
									}
										//...και κάθε επόμενη εγγραφή με is_main = 1 παίρνει μήνυμα σφάλματος διπλοεγγραφής.
									else
									{
										isDuplInFile = true;
										if (!processedRows.Contains(i))
										{
											processedRows.Add(i);
											errMsg = DuplicateMainBranchesInDataMsg.Replace("{name}", cmpName);
											errMsg = errMsg.Replace("{vat}", vatStr);
											AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
										}
									}
								}
							}

							if (!isMainInDB)
							{
								for (int i = 0; i < tbl.Rows.Count; i++)
								{
									if (tbl.Rows[i][csNAME].ToString().Trim().ToUpper() == cmpName && tbl.Rows[i][csVAT].ToString().Trim().ToUpper() == vatStr && !processedRows.Contains(i))
									{
										processedRows.Add(i);
										//Δεν βρέθηκε η εταιρία και/ή δεν βρέθηκε το υποκατάστημά της..
										errMsg = MainBranchNotFoundInDBOrInDataMsg.Replace("{name}", cmpName);
										errMsg = errMsg.Replace("{vat}", vatStr);
										AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
									}
								}
							}
							else if (isDuplInFile && !processedRows.Contains(mainBranchRow))
							{
								processedRows.Add(mainBranchRow);
								errMsg = DuplicateMainBranchesInDataMsg.Replace("{name}", cmpName);
								errMsg = errMsg.Replace("{vat}", vatStr);
								AddMessage(ref messages, mainBranchRow, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, mainBranchRow));
							}
						}

						//Για όλες τις περιπτώσεις του [if (csIS_MAIN)]	
						if (!processedRows.Contains(row))
						{
							// Marking the row, with or without an error, keeps it from starting
							// another scan.
							processedRows.Add(row);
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
		/// Groups rows by the upper-cased name, vat and cod_ypokat. A branch (is_main = 0) is
		/// rejected if it already exists for the company in the database, if it appears more than
		/// once in the data, or if its company has neither a usable main row in the data nor a
		/// record in the database. Main rows that share a key are marked processed but never get a
		/// duplicate message. This method reads the messages left by
		/// CheckMainBranchExistsAndUnique, so it must run after it.
		/// </summary>
		private void CheckBranchIDUnique(DataTable tbl, ref SortedList messages)
		{
			string cmpName = null;
			string vatStr = null;
			string branchID = null;
			string errMsg = null;
			bool isDuplInFile = false;
			bool isDuplMainFlagInFile = false;
			ArrayList processedRows = null;

			try
			{
				//Θα φροντίσουμε να μη δουλεύουμε ξανά με την ίδια σειρά του table, αν δεν χρειαζόμαστε να το κάνουμε.
				processedRows = new ArrayList();

				for (int row = 0; row < tbl.Rows.Count; row++)
				{
					if (!processedRows.Contains(row))
					{
						cmpName = tbl.Rows[row][csNAME].ToString().Trim().ToUpper();
						vatStr = tbl.Rows[row][csVAT].ToString().Trim().ToUpper();
						branchID = tbl.Rows[row][csCOD_YPOKAT].ToString().Trim().ToUpper();

						//Βλέπουμε αν το υποκατάστημα της συγκεκριμένης εταιρίας υπάρχει ήδη στη βάση.
						//Αν ναι, όλες οι εγγραφές του με is_main = 0 απορρίπτονται.
						if (IsCompanyBranchIDInDB(cmpName, vatStr, branchID))
						{
							// Only non-main rows are rejected here. A main row with the same key
							// is neither marked nor messaged, and it is examined again when the
							// outer loop reaches it.
							for (int i = 0; i < tbl.Rows.Count; i++)
							{
								if (tbl.Rows[i][csNAME].ToString().Trim().ToUpper() == cmpName
									&& tbl.Rows[i][csVAT].ToString().Trim().ToUpper() == vatStr
									&& tbl.Rows[i][csCOD_YPOKAT].ToString().Trim().ToUpper() == branchID
									&& (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 0) && !processedRows.Contains(i))
								{
									processedRows.Add(i);
									errMsg = CompanyBranchIDAlreadyExistsInDBMsg.Replace("{cod_ypokat}", branchID);
									errMsg = errMsg.Replace("{name}", cmpName);
									errMsg = errMsg.Replace("{vat}", vatStr);
									AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
								}
							}
						}

						else
						{
							isDuplInFile = false;

							for (int i = 0; i < tbl.Rows.Count; i++)
							{
								// Every other row with the same key counts as a duplicate. All
								// such rows are marked processed, but only non-main ones get the
								// ERROR. For example, two is_main = 0 rows for branch '0002' of
								// one company both get DuplicateCompanyBranchIDInDataMsg.
								if (i != row)
								{
									if (tbl.Rows[i][csNAME].ToString().Trim().ToUpper() == cmpName
									   && tbl.Rows[i][csVAT].ToString().Trim().ToUpper() == vatStr
									   && tbl.Rows[i][csCOD_YPOKAT].ToString().Trim().ToUpper() == branchID
								   )
									{
										isDuplInFile = true;
										if (!processedRows.Contains(i))
										{
											processedRows.Add(i);
											if (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 0)
											{
												errMsg = DuplicateCompanyBranchIDInDataMsg.Replace("{cod_ypokat}", branchID);
												errMsg = errMsg.Replace("{name}", cmpName);
												errMsg = errMsg.Replace("{vat}", vatStr);
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
											}
										}
									}
								}
							}

							if (isDuplInFile)
							{
								if (!processedRows.Contains(row))
								{
									processedRows.Add(row);
									if (Convert.ToInt32(tbl.Rows[row][csIS_MAIN]) == 0)
									{
										errMsg = DuplicateCompanyBranchIDInDataMsg.Replace("{cod_ypokat}", branchID);
										errMsg = errMsg.Replace("{name}", cmpName);
										errMsg = errMsg.Replace("{vat}", vatStr);
										AddMessage(ref messages, row, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, row));
									}
								}
							}
							else
							{
								// With no duplicates, the method looks for a main row of the same
								// company that has no ERROR. WARNINGs, such as a defaulted
								// description, do not disqualify it. messages[i] is null when row
								// i has no entry, which counts as clean.
								isDuplMainFlagInFile = false;
								for (int i = 0; i < tbl.Rows.Count; i++)
								{
									if (tbl.Rows[i][csNAME].ToString().Trim().ToUpper() == cmpName
										&& tbl.Rows[i][csVAT].ToString().Trim().ToUpper() == vatStr
										&& (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 1))
									{
										// If no messages have been recorded at all, the first main
										// row found counts as usable.
										if (messages != null && messages.Count > 0)
										{
											// Το κεντρικό υποκατάστημα θεωρείται έγκυρο μόνο αν η εγγραφή του δεν έχει μήνυμα σφάλματος.
											if ((ArrayList)messages[i] == null || ((ArrayList)messages[i]).Count == 0)
											{
												isDuplMainFlagInFile = true;
												break;
											}
											// The flag is set first and cleared if any message on
											// this main row is an ERROR. In that case the loop
											// goes on to the company's other main rows.
											isDuplMainFlagInFile = true;
											foreach (PluginInterfaceNS.PluginMessage currMsg in (ArrayList)messages[i])
											{
												if (currMsg.MessageType == PluginInterfaceNS.PluginMessage.Message_Type.ERROR)
												{
													isDuplMainFlagInFile = false;
												}
											}
											if (isDuplMainFlagInFile)
											{
												break;
											}
										}
										else
										{
											// Εναλλακτικά, μπορεί να μην είχε προκύψει καθόλου σφάλμα/warning - άρα και να μην υπάρχει καθόλου insert 
											// στο πεδίο Messages.
											isDuplMainFlagInFile = true;
											break;
										}

									}
								}

								// The database is queried only when no usable main row was found
								// in the data, and a company present there lets the branch
								// through. This also applies when row is itself a main row. A main
								// row that carries an ERROR, and whose company is not in the
								// database, therefore gets this message as well.
								if (!isDuplMainFlagInFile && !IsCompanyInDBCmp(cmpName, vatStr))
								{
									if (!processedRows.Contains(row))
									{
										processedRows.Add(row);
									}

									errMsg = NoMainBranchForOtherBranchFoundMsg.Replace("{cod_ypokat}", branchID);
									errMsg = errMsg.Replace("{name}", cmpName);
									errMsg = errMsg.Replace("{vat}", vatStr);

									AddMessage(ref messages, row, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, row));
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
		/// Fills an empty descr with csMainBranchDescr when is_main = 1, and with
		/// csOtherBranchDescr otherwise, adding a WARNING in both cases. Blank means empty after
		/// trimming, and a DBNull cell counts as blank. Any is_main other than 1 takes the branch
		/// path. A non-numeric is_main throws, and the run aborts with a PluginException.
		/// </summary>
		private void CheckBranchDescription(DataTable tbl, ref SortedList messages)
		{
			string errMsg = null;

			try
			{
				for (int i = 0; i < tbl.Rows.Count; i++)
				{
					if ((tbl.Rows[i][csDESCR].ToString().Trim().ToUpper()).Length == 0)
					{
						if (Convert.ToInt32(tbl.Rows[i][csIS_MAIN]) == 1)
						{
							tbl.Rows[i][csDESCR] = csMainBranchDescr;
							errMsg = MainBranchDescrChangedMsg.Replace("{name}", tbl.Rows[i][csNAME].ToString().Trim().ToUpper());
							errMsg = errMsg.Replace("{vat}", tbl.Rows[i][csVAT].ToString().Trim().ToUpper());
							AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
						}

						else
						{
							tbl.Rows[i][csDESCR] = csOtherBranchDescr;
							errMsg = BranchDescrChangedMsg.Replace("{cod_ypokat}", tbl.Rows[i][csCOD_YPOKAT].ToString());
							errMsg = errMsg.Replace("{name}", tbl.Rows[i][csNAME].ToString().Trim().ToUpper());
							errMsg = errMsg.Replace("{vat}", tbl.Rows[i][csVAT].ToString().Trim().ToUpper());
							AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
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
		/// Normalises date cells to the current culture's short-date text, with one case per table.
		/// Optional dates that fail to parse are cleared with a WARNING. Required dates keep their
		/// text and get an ERROR: hrdate for employees, periodos_date for periods. Cross-field
		/// rules compare frdate with hrdate, and periodos_date with id_periodos, xrisi and the hire
		/// date stored in the database. Any other table name does nothing.
		/// </summary>
		private void ProcessDateTimeFields(string csTableName, DataTable tbl, ref SortedList messages)
		{
			DateTime someDate;
			String warningPomi = null;

			try
			{
				switch (csTableName)
				{
					case csEMPLOYEE:
					{
						for (int i = 0; i < tbl.Rows.Count; i++)
						{	
							try
							{
								// An empty brthdate is left alone. A parsed one is rewritten as
								// short-date text.
								if (tbl.Rows[i][csBRTHDATE].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csBRTHDATE]);
									tbl.Rows[i][csBRTHDATE] = someDate.ToShortDateString();
								}
							}
							catch
							{
								try
								{
									warningPomi = tbl.Rows[i][csBRTHDATE].ToString();
									// This repair runs after a failed parse and splits the text on
									// '/' to read a partial date. One part is taken as a year, and
									// two parts as month and year. Three or more parts, or any
									// exception during the repair, clear the cell with a WARNING.
									// For example, 'YYYY' becomes '1/1/YYYY', while '13/YYYY' is
									// cleared because 13 is outside 1..12.
									String[] warningParts = warningPomi.Split('/');

									//Αν δεν έχει τη μορφή D/M/YYYY, δοκιμάζουμε να συμπληρωθεί η ημερομηνία.
									if (warningParts.Length < 3)
									{	
										if (warningParts.Length < 2)
										{
											//πρέπει να αφαιρεθεί
											if (warningParts.Length < 1)
											{
												warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
												tbl.Rows[i][csBRTHDATE] = String.Empty;
												warningPomi = warningPomi.Replace("{field}", csHM_GENNISIS_MSG);
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
											}

											else
											{
												//πιθανόν είναι μόνο YYYY
												string oldValString = tbl.Rows[i][csBRTHDATE].ToString().Trim();

												// Anything that is not an unsigned integer throws
												// here. It lands in the catch below, which clears
												// the cell.
												Convert.ToUInt32(oldValString);

												string processedString = "1/1/" + oldValString;
												tbl.Rows[i][csBRTHDATE] = Convert.ToDateTime(processedString).ToShortDateString();

												warningPomi = DateChangedMsg.Replace("{oldvalue}", oldValString);
												warningPomi = warningPomi.Replace("{newvalue}", tbl.Rows[i][csBRTHDATE].ToString());
												warningPomi = warningPomi.Replace("{field}", csHM_GENNISIS_MSG);
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
											}
										}

										else
										{
											//πιθανόν είναι MM/YYYY
											UInt32 leadingVal = Convert.ToUInt32(warningParts[0]);

											if (leadingVal >= 1 && leadingVal <= 12)
											{
												string oldValString = tbl.Rows[i][csBRTHDATE].ToString().Trim();
												UInt32 tail = Convert.ToUInt32(warningParts[1]);
												// The text is built day first, so '3/YYYY' becomes
												// '1/3/YYYY'. It is read as the first day of month 3
												// only when the current culture parses the day
												// before the month.
												string processedString = "1/" + leadingVal + "/" + tail;
												tbl.Rows[i][csBRTHDATE] = Convert.ToDateTime(processedString).ToShortDateString();

												warningPomi = DateChangedMsg.Replace("{oldvalue}", oldValString);
												warningPomi = warningPomi.Replace("{newvalue}", tbl.Rows[i][csBRTHDATE].ToString());
												warningPomi = warningPomi.Replace("{field}", csHM_GENNISIS_MSG);
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
											}

											else
											{
												//πρέπει να αφαιρεθεί
												warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
												tbl.Rows[i][csBRTHDATE] = String.Empty;
												warningPomi = warningPomi.Replace("{field}", csHM_GENNISIS_MSG);
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
											}
										}
									}

									else
									{
										//πρέπει να αφαιρεθεί
										warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
										tbl.Rows[i][csBRTHDATE] = String.Empty;
										warningPomi = warningPomi.Replace("{field}", csHM_GENNISIS_MSG);
										AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
									}
								}
								catch
								{
									warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csBRTHDATE].ToString().Trim());
									tbl.Rows[i][csBRTHDATE] = String.Empty;
									warningPomi = warningPomi.Replace("{field}", csHM_GENNISIS_MSG);
									AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
								}
							}

							//Δεν γίνονται warning αυτά γιατί είναι υποχρεωτικό για τη βάση (λογικό αφού χωρίς αυτό δεν οριοθετείται ο εργαζόμενος στο χρόνο).
							try
							{
								// Any failure here is an ERROR, including an empty cell, because
								// Convert.ToDateTime cannot convert empty text or DBNull. The cell
								// keeps its original text, unlike the optional dates, which are
								// cleared.
								someDate = Convert.ToDateTime(tbl.Rows[i][csHRDATE]);
								tbl.Rows[i][csHRDATE] = someDate.ToShortDateString();
							}
							catch
							{
								warningPomi = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csHRDATE].ToString().Trim());
								warningPomi = warningPomi.Replace("{field}", csHM_PROSLIPSIS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
							}

							//Η ημερομηνία απόλυσης δεν μπορεί να είναι πριν από την ημερομηνία πρόσληψης.
							try
							{
								if (tbl.Rows[i][csFRDATE].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csFRDATE]);

									DateTime hrDate;
									// Only an frdate strictly earlier than hrdate is flagged;
									// equal dates pass. The comparison is skipped when hrdate
									// itself does not parse. A flagged frdate keeps its original
									// text.
									if (DateTime.TryParse(tbl.Rows[i][csHRDATE].ToString(), out hrDate) && DateTime.Compare(someDate, hrDate) < 0)
									{
										warningPomi = HRDateSameOrLaterThanFRDateErrorMsg.Replace("{code}", tbl.Rows[i][csCODE].ToString().Trim());
										AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
									}
									else
									{
										tbl.Rows[i][csFRDATE] = someDate.ToShortDateString();
									}
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csFRDATE].ToString().Trim());
								tbl.Rows[i][csFRDATE] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_APOLISIS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								if (tbl.Rows[i][csHMNIA_ANAGGELIAS].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csHMNIA_ANAGGELIAS]);
									tbl.Rows[i][csHMNIA_ANAGGELIAS] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csHMNIA_ANAGGELIAS].ToString().Trim());
								tbl.Rows[i][csHMNIA_ANAGGELIAS] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_ANNAGELIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}
						}
						break;
					}

					case csPERIODOI_DATA:
					{
						for (int i = 0; i < tbl.Rows.Count; i++)
						{
							try
							{
								// The six optional leave and illness dates follow one pattern.
								// Empty stays empty, a parsed value becomes short-date text, and
								// an unparsable value is cleared with a WARNING.
								if (tbl.Rows[i][csVAC_ST_DATE].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csVAC_ST_DATE]);
									tbl.Rows[i][csVAC_ST_DATE] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csVAC_ST_DATE].ToString().Trim());
								tbl.Rows[i][csVAC_ST_DATE] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_ENARKSIS_ADEIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								if (tbl.Rows[i][csVAC_END_DATE].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csVAC_END_DATE]);
									tbl.Rows[i][csVAC_END_DATE] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csVAC_END_DATE].ToString().Trim());
								tbl.Rows[i][csVAC_END_DATE] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_LIKSIS_ADEIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								if (tbl.Rows[i][csILL_ST_DATE1].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csILL_ST_DATE1]);
									tbl.Rows[i][csILL_ST_DATE1] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csILL_ST_DATE1].ToString().Trim());
								tbl.Rows[i][csILL_ST_DATE1] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_ENARKSIS_ASTHENIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								if (tbl.Rows[i][csILL_END_DATE1].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csILL_END_DATE1]);
									tbl.Rows[i][csILL_END_DATE1] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csILL_END_DATE1].ToString().Trim());
								tbl.Rows[i][csILL_END_DATE1] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_LIKSIS_ASTHENIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								if (tbl.Rows[i][csLOXIA_ST_DATE].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csLOXIA_ST_DATE]);
									tbl.Rows[i][csLOXIA_ST_DATE] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csLOXIA_ST_DATE].ToString().Trim());
								tbl.Rows[i][csLOXIA_ST_DATE] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_ENARKSIS_LOXEIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								if (tbl.Rows[i][csLOXIA_END_DATE].ToString().Trim().Length > 0)
								{
									someDate = Convert.ToDateTime(tbl.Rows[i][csLOXIA_END_DATE]);
									tbl.Rows[i][csLOXIA_END_DATE] = someDate.ToShortDateString();
								}
							}
							catch
							{
								warningPomi = InvalidDateWarningMsg.Replace("{value}", tbl.Rows[i][csLOXIA_END_DATE].ToString().Trim());
								tbl.Rows[i][csLOXIA_END_DATE] = String.Empty;
								warningPomi = warningPomi.Replace("{field}", csHM_LIKSIS_LOXEIAS_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.WARNING, i));
							}

							try
							{
								// houstonWeHaveAProblem marks a missing or unparsable
								// periodos_date in the branches that report it with
								// InvalidDateErrorMsg.
								bool houstonWeHaveAProblem = false;
								string newStringVal = null;

								// A non-numeric id_periodos or xrisi throws and falls to the outer
								// catch. That catch reports periodos_date as an invalid required
								// date.
								int currPeriod = Convert.ToInt32(tbl.Rows[i][csID_PERIODOS]);
								int year = 0;
								try
								{
									year = Convert.ToInt32(tbl.Rows[i][csXRISI]);
									someDate = DateTime.MinValue;

									// Periods 1..12 are matched to a calendar month of xrisi. Any
									// other id_periodos needs an explicit periodos_date.
									if (currPeriod >= 1 && currPeriod <= 12)
									{
										if ((tbl.Rows[i][csPERIODOS_DATE] == null) || (tbl.Rows[i][csPERIODOS_DATE].ToString().Trim().Length == 0))
										{
											// A missing date defaults to the last day of the
											// month, written as day/month/year text. For example,
											// id_periodos 4 gives DaysInMonth(year, 4) = 30, so
											// the text is '30/4/' followed by the year. This text
											// is not converted to short-date form.
											tbl.Rows[i][csPERIODOS_DATE] = String.Format("{0}/{1}/{2}", DateTime.DaysInMonth(year, currPeriod), currPeriod, year);
										}
										else
										{ 
											someDate = Convert.ToDateTime(tbl.Rows[i][csPERIODOS_DATE]);

											// A given date must fall in the same year and month.
											// Otherwise the row gets an ERROR, and continue skips
											// the hire-date check for it.
											if (someDate.Year != year || someDate.Month != currPeriod)
											{
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(PeriodDateAndIDPeriodMismatchErrMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
												continue;
											}
											else
											{
												if (tbl.Rows[i][csPERIODOS_DATE].ToString().Trim().Length > 0)
												{
													try
													{
														someDate = Convert.ToDateTime(tbl.Rows[i][csPERIODOS_DATE]);
														tbl.Rows[i][csPERIODOS_DATE] = someDate.ToShortDateString();
													}
													catch
													{
														houstonWeHaveAProblem = true;
													}
												}
												else
												{
													newStringVal = String.Format("{0}/{1}/{2}", DateTime.DaysInMonth(year, currPeriod), currPeriod, year);
													someDate = Convert.ToDateTime(newStringVal);
													tbl.Rows[i][csPERIODOS_DATE] = someDate.ToShortDateString();
												}															
											}										
										}
										DateTime monthlyDate;
										// Compares against the hire date read from the database
										// for the id_emp that ValidatePERIODS filled in.
										// GetHRDateFromIDEmp returns DateTime.MinValue when it
										// finds nothing, and no date is earlier than that, so such
										// rows pass. The {code} token is filled from id_kpk.
										if (DateTime.TryParse(tbl.Rows[i][csPERIODOS_DATE].ToString(), out monthlyDate) && DateTime.Compare(monthlyDate, GetHRDateFromIDEmp(tbl.Rows[i][csID_EMP].ToString().Trim())) < 0)
										{
											warningPomi = PeriodDateLessThanHireDateErrorMsg.Replace("{code}", tbl.Rows[i][csID_KPK].ToString().Trim());
											AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
										}
									}
									else
									{
										// For other periods the date must be supplied and parse.
										// someDate then holds the parsed value used in the
										// hire-date check below.
										if (tbl.Rows[i][csPERIODOS_DATE].ToString().Trim().Length > 0)
										{
											try
											{
												someDate = Convert.ToDateTime(tbl.Rows[i][csPERIODOS_DATE]);
												tbl.Rows[i][csPERIODOS_DATE] = someDate.ToShortDateString();
											}
											catch
											{
												houstonWeHaveAProblem = true;
											}
										}
										else
										{
											houstonWeHaveAProblem = true;
										}										

										if (houstonWeHaveAProblem)
										{
											warningPomi = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csPERIODOS_DATE].ToString().Trim());
											warningPomi = warningPomi.Replace("{field}", csHM_MISTH_PERIODOU_MSG);
											AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));		
										}
										
										if (!houstonWeHaveAProblem)
										{
											if (DateTime.Compare(someDate, GetHRDateFromIDEmp(tbl.Rows[i][csID_EMP].ToString().Trim())) < 0)
											{
												warningPomi = PeriodDateLessThanHireDateErrorMsg.Replace("{code}", tbl.Rows[i][csID_KPK].ToString().Trim());
												AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
											}
										}										
									}
								}
								catch
								{
									// Rethrowing hands every failure in this block to the outer
									// catch. That catch reports an invalid periodos_date ERROR,
									// and the loop moves on to the next row.
									throw;
								}
							}

							catch
							{
								warningPomi = InvalidDateErrorMsg.Replace("{value}", tbl.Rows[i][csPERIODOS_DATE].ToString().Trim());
								warningPomi = warningPomi.Replace("{field}", csHM_MISTH_PERIODOU_MSG);
								AddMessage(ref messages, i, new PluginInterfaceNS.PluginMessage(warningPomi, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, i));
							}
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				throw new PluginInterfaceNS.PluginException(ErrorOccurredMsg, ex);
			}
		}

		/// <summary>
		/// Merges rows that share id_emp, id_periodos and xrisi into the row with the latest
		/// periodos_date. The numeric fields of the other rows are added into it, their messages
		/// move to it, and they are removed from the table. Rows are visited by index in a
		/// do-while. On an empty table the first row access throws, and the catch adds nothing
		/// because similarPeriods is still null.
		/// </summary>
		private void JoinPeriodsIfNeeded(DataTable tbl, ref SortedList messages)
		{
			DataRow[] similarPeriods = null;
			int currRow = 0;
			string errMsg = null;
			string compString = null;

			try
			{
				do
				{
					// Each value is quoted in the filter, for example id_emp = '17' and
					// id_periodos = '3', plus xrisi with the row's year. The current row always
					// matches itself, so a group of one needs no join.
					compString = String.Format("{0} = '{1}' and {2} = '{3}' and {4} = '{5}'", csID_EMP, tbl.Rows[currRow][csID_EMP], csID_PERIODOS, tbl.Rows[currRow][csID_PERIODOS], csXRISI, tbl.Rows[currRow][csXRISI]);
					// DESC sorts on the column's stored value. When that is short-date text, its
					// order need not follow calendar order, which is why the loop below compares
					// parsed dates.
					similarPeriods = tbl.Select(compString, String.Format("{0} DESC", csPERIODOS_DATE));
					// In a single pass, any row whose parsed date is later than the one at index 0
					// is swapped into index 0. The latest date ends up there, and rows whose dates
					// do not parse never displace it.
					for (int latest = 1; similarPeriods != null && latest < similarPeriods.Length; latest++)
					{
						DateTime latestDate, candidateDate;
						if (DateTime.TryParse(similarPeriods[0][csPERIODOS_DATE].ToString(), out latestDate) && DateTime.TryParse(similarPeriods[latest][csPERIODOS_DATE].ToString(), out candidateDate) && candidateDate > latestDate)
						{
							DataRow latestRow = similarPeriods[0];
							similarPeriods[0] = similarPeriods[latest];
							similarPeriods[latest] = latestRow;
						}
					}
					// All sums are added into similarPeriods[0] before any row is removed.
					// working_days and the day counts use integer addition; the amounts use float
					// addition.
					if (similarPeriods != null && similarPeriods.Length > 1)
					{		
						// Οι περίοδοι συμπτύσσονται σε αυτή με τη μεταγενέστερη ημερομηνία και οι υπόλοιπες αφαιρούνται.
						for (int somePeriod = 1; somePeriod < similarPeriods.Length; somePeriod++)
						{
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csWORKING_DAYS, false);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csM_APODOXES, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csSKRATISEIS_ERGAZ, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csFMY, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csSKRATISEIS_ERGOD, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csS_KOSTOS, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csPLIROTEO, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csVAC_DAYS, false);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csILL_DAYS1, false);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csILL_DAYS2, false);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csLOXIA_ASF, false);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csLOXIA_ASF1, false);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csILL_EPID, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csLOXIA_EPID, true);
							AddFieldValues(ref similarPeriods[0], similarPeriods[somePeriod], csLOXIA_NO_ASF, false);
						}

						for (int somePeriod = 1; somePeriod < similarPeriods.Length; somePeriod++)
						{
							// Both indexes are taken before Remove, so they refer to the table as
							// it is now. MoveRowMessages then renumbers the message keys for the
							// shift that Remove causes.
							MoveRowMessages(ref messages, tbl.Rows.IndexOf(similarPeriods[somePeriod]), tbl.Rows.IndexOf(similarPeriods[0]));
							tbl.Rows.Remove(similarPeriods[somePeriod]);
						}

						// Cleared so that a later failure does not report this group, which has
						// already been joined.
						similarPeriods = null;
					}

					currRow++;

				} while (currRow < tbl.Rows.Count);
			}
			catch
			{
				// Any failure ends the whole pass, and rows after currRow are not examined. If a
				// group had been selected, every row in it gets PeriodJoinErrorMsg, filled with
				// the current row's id_periodos and xrisi.
				if (similarPeriods != null)
				{
					errMsg = PeriodJoinErrorMsg.Replace("{idPeriodos}", tbl.Rows[currRow][csID_PERIODOS].ToString().Trim());
					errMsg = errMsg.Replace("{xrisi}", tbl.Rows[currRow][csXRISI].ToString().Trim());
					for (int some = 0; some < similarPeriods.Length; some++)
					{
						AddMessage(ref messages, tbl.Rows.IndexOf(similarPeriods[some]), new PluginInterfaceNS.PluginMessage(errMsg, PluginInterfaceNS.PluginMessage.Message_Type.ERROR, tbl.Rows.IndexOf(similarPeriods[some])));
					}
				}
			}
		}

		/// <summary>
		/// Adds fieldName from sourceRow into destRow, treating empty or zero as absent. If both
		/// are present, the result is their sum. If the destination is absent, the source text is
		/// copied whenever it is non-empty. If the source is absent, the destination is kept.
		/// Examples: '2.5' plus '1.5' with isDecimal gives '4'; '' and '7' gives '7'; '3' and ''
		/// stays '3'. Text that does not convert throws FormatException, which JoinPeriodsIfNeeded
		/// reports.
		/// </summary>
		private void AddFieldValues(ref DataRow destRow, DataRow sourceRow, String fieldName, bool isDecimal)
		{
			string valueAdded = destRow[fieldName].ToString().Trim();
			string valueToAdd = sourceRow[fieldName].ToString().Trim();
			if ((valueAdded != null) && (valueAdded.Length > 0) && (Convert.ToSingle(valueAdded) != 0))
			{
				if ((valueToAdd != null) && (valueToAdd.Length > 0) && (Convert.ToSingle(valueToAdd) != 0))
				{
					if (isDecimal)
					{
						destRow[fieldName] = Convert.ToString(Convert.ToSingle(valueAdded) + Convert.ToSingle(valueToAdd));
					}

					else
					{
						// On the integer path, a value such as '2.5' makes Convert.ToInt32 throw.
						// That aborts the join, and the failure is reported there.
						destRow[fieldName] = Convert.ToString(Convert.ToInt32(valueAdded) + Convert.ToInt32(valueToAdd));
					}
				}
			}

			else if ((valueToAdd != null) && (valueToAdd.Length > 0))
			{
				destRow[fieldName] = valueToAdd;
			}
		}

		/// <summary>
		/// Returns the hrdate stored for id_empStr. It returns DateTime.MinValue when the id is
		/// empty, no row comes back, the value is DBNull or does not convert, or the query fails,
		/// since every exception is swallowed. Callers test whether a date is earlier than the
		/// result, which MinValue never satisfies.
		/// </summary>
		private DateTime GetHRDateFromIDEmp(String id_empStr)
		{
			String query;
			object obj = null;
			DateTime retVal = DateTime.MinValue;

			try
			{
				if (id_empStr.Length > 0)
				{
					//Περίοδος δεν μπορεί να υπάρχει χωρίς ημ.πρόσληψης
					query = csSelectHRDateFromIDEmp;

					obj = ReturnQueryObject(dbConnectionStr, query, id_empStr);

					if (obj != null)
					{
						retVal = Convert.ToDateTime(obj);
					}
				}
			}
			catch
			{
			}
			return retVal;
		}

		/// <summary>
		/// Looks up id_emp by employee code, limited to a company and branch through periodoi_data
		/// rows already in the database. An employee with no stored period for that company and
		/// branch is therefore not found. The result is that id, or -1 when the code is empty,
		/// nothing matches or the query fails.
		/// </summary>
		private int CheckEmpAgainstCmpAndBranch(String empCode, String id_cmp, String cod_ypokat)
		{
			int retVal = -1;
			String query = null;

			try
			{
				if (empCode.Length > 0)
				{
					query = csSelectEmpIDSQLQueryFromCode;

					//για id_emp == null, επιστρέφεται ουσιαστικά -1, αντίστοιχα για 'αληθές' id_emp
					retVal = ReturnQueryValue(dbConnectionStr, query, empCode, id_cmp, cod_ypokat);
				}
			}
			catch
			{
			}
			return retVal;
		}
	
		/// <summary>
		/// Returns true only when the existence query returns exactly 1. Unlike the other lookups
		/// it has no catch, so a failed query propagates as a PluginException.
		/// </summary>
		private bool IsEmpRegForCmpAndBranch(String id_empStr, String id_cmpStr, String cod_ypokatStr)
		{
			String query = csSelectEmpFromCmpAndBranch;
			
			if (ReturnQueryValue(dbConnectionStr, query, id_empStr, id_cmpStr, cod_ypokatStr) != 1) 
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The database is queried only when name and vat are non-empty and vat parses as a
		/// positive Int32. A vat of '0', as written by CheckAndReplaceInvalidAFM, or a non-numeric
		/// vat returns false without a query. A failed query is swallowed and also means false.
		/// </summary>
		private bool IsCompanyInDBCmp(string compName, string compVat)
		{
			int query = -1;
			String correctQuery = null;

			try
			{
				if (compName.Length > 0 && compVat.Length > 0 && Convert.ToInt32(compVat) > 0)
				{
					correctQuery = csSelectCompaniesFromCMPSQLQuery;

					query = ReturnQueryValue(dbConnectionStr, correctQuery, compName, compVat);
				}
			}
			catch
			{
			}

			if (query != 1)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses the same guards as IsCompanyInDBCmp, plus a non-empty branch id. It returns true
		/// only when the query returns 1, and false on any failure.
		/// </summary>
		private bool IsCompanyBranchIDInDB(string compName, string compVat, string branchIDStr)
		{
			int query = -1;
			String correctQuery = null;

			try
			{
				if (compName.Length > 0 && compVat.Length > 0 && Convert.ToInt32(compVat) > 0 && branchIDStr.Length > 0)
				{
					correctQuery = csSelectBranchIDsForCompSQLQuery;

					query = ReturnQueryValue(dbConnectionStr, correctQuery, compName, compVat, branchIDStr);
				}
			}
			catch
			{
			}

			if (query != 1)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Opens a new connection for each call. Parameters are bound by position to the ? markers;
		/// the "?" name itself is not used by OLE DB. The result is the first column of the first
		/// row, or null when there are no rows. Any failure is wrapped in a PluginException with
		/// FailedToExecDBQueryErrorMsg.
		/// </summary>
		private object ReturnQueryObject(string connectionStr, string query, params object[] parameters)
		{
			OleDbConnection conn = null;
			OleDbCommand cmd = null;
			object returnVal = null;

			try
			{
				conn = new OleDbConnection(connectionStr);
				cmd = new OleDbCommand(query, conn);
				foreach (object param in parameters)
				{
					cmd.Parameters.AddWithValue("?", param);
				}
				conn.Open();

				OleDbDataReader dr = cmd.ExecuteReader();

				if (dr.Read())
				{
					returnVal = dr[0];
				}
			}
			catch (OleDbException oleEx)
			{
				throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, oleEx);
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
		/// Binds parameters the same way as ReturnQueryObject but returns the ExecuteScalar result
		/// cast to int. The cast succeeds only for a boxed Int32, so a null result or another
		/// numeric type ends up wrapped in a PluginException.
		/// </summary>
		private int ReturnQueryValue(string connectionStr, string query, params object[] parameters)
		{
			OleDbConnection conn = null;
			OleDbCommand cmd = null;
			int returnVal = -1;

			try
			{
				conn = new OleDbConnection(connectionStr);
				cmd = new OleDbCommand(query, conn);
				foreach (object param in parameters)
				{
					cmd.Parameters.AddWithValue("?", param);
				}
				conn.Open();

				returnVal = (int)cmd.ExecuteScalar();
			}
			catch (OleDbException oleEx)
			{
				throw new PluginInterfaceNS.PluginException(FailedToExecDBQueryErrorMsg, oleEx);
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
		/// Appends msg to the list for rowNum. The SortedList is created on first use, hence the
		/// ref parameter, and the per-row ArrayList on the first message for that row. Because keys
		/// are row indexes, messages stay in row order and several checks can stack messages on the
		/// same row.
		/// </summary>
		private void AddMessage(ref SortedList messages, int rowNum, PluginInterfaceNS.PluginMessage msg)
		{
			ArrayList rowMsgs = null;
			int rowNumIndex = -1;

			if (messages == null)
			{
				messages = new SortedList();
			}

			rowNumIndex = messages.IndexOfKey(rowNum);
			if (rowNumIndex >= 0)
			{
				rowMsgs = (ArrayList)messages.GetByIndex(rowNumIndex);
				rowMsgs.Add(msg);
				messages.SetByIndex(rowNumIndex, rowMsgs);
			}
			else
			{
				rowMsgs = new ArrayList();
				rowMsgs.Add(msg);
				messages.Add(rowNum, rowMsgs);
			}
		}

		// The messages of a removed row go to the row it was joined into, and those of the later rows
		// move up one, so that each stays with its row.
		private void MoveRowMessages(ref SortedList messages, int removedRow, int keptRow)
		{
			if (messages == null || removedRow < 0)
				return;
			SortedList shifted = new SortedList();
			foreach (DictionaryEntry entry in messages)
			{
				int key = (int)entry.Key;
				// Example with removedRow 2 and keptRow 5: key 2 becomes 5 and then 4, key 5
				// becomes 4, key 3 becomes 2, and key 1 stays. The kept row's messages end up
				// merged under 4, its index after Remove. When keptRow is below removedRow, the
				// moved key is not decremented.
				if (key == removedRow)
					key = keptRow;
				if (key > removedRow)
					key--;
				// When two old keys land on the same new key, their lists are merged. The order
				// follows the SortedList's ascending key enumeration.
				ArrayList existing = (ArrayList)shifted[key];
				if (existing == null)
					shifted.Add(key, entry.Value);
				else
					existing.AddRange((ArrayList)entry.Value);
			}
			messages = shifted;
		}

		// Convert to Double
		// If the input is empty, or is invalid input, then zero is returned
		public double CDbl(object o)
		{
			try
			{
				if (o != null)
				{
					if (o != DBNull.Value)
					{
						return Convert.ToDouble(o);
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return 0;
				}
			}
			catch
			{
				return 0;
			}
		}

		// Return TRUE if the Tax Identification Number is OK.
		// Otherwise return FALSE.
		public bool IsValidAFM(string AFMString)
		{
			// If the afm is null, then return TRUE.
			// This is requirement because employees may not have an AFM.
			if (AFMString == null || AFMString == "")
			{
				return true;
			}

			bool functionReturnValue = false;
			string Codes = "0123456789";
			string C = AFMString.Substring(0, 1);
			double D = CDbl(C.IndexOf(Codes, 0));
			double Sum;
			double Y = 0;
			int X = 0;
			int I = 0;

			if (AFMString != "" && D != 0)
			{
				// If the number is not nine chars long, then return FALSE.
				if (AFMString.Length != 9)
				{
					return functionReturnValue;
				}

				D = CDbl(AFMString.IndexOfAny("^0123456789".ToCharArray(), 0));

				for (I = 8; I >= 1; I--)
				{
					Y += Math.Pow(2, I) * CDbl(AFMString.Substring(X, 1));
					X++;
				}

				// The expected check digit is the weighted sum mod 11, with 10 mapped to 0. For
				// '123456783', 256·1+128·2+64·3+32·4+16·5+8·6+4·7+2·8 = 1004, and 1004 mod 11 = 3.
				// That equals the ninth digit, so the value is valid; '123456789' is not.
				Sum = Y % 11;
				if (Sum == 10)
				{
					Sum = 0;
				}

				if (Sum == CDbl(AFMString.Substring(8, 1)))
				{
					return true;
				}
			}

			return functionReturnValue;
		}

		#endregion
	}
}
