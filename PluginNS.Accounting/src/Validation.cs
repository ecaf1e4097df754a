using System;
using System.Data;
using System.Collections;
using System.Data.OleDb;
using PluginInterfaceNS;
using System.Text.RegularExpressions;

namespace PluginNS
{
	public class Validation:IPluginInterface
	{
		#region Class Fields
		private DataTable dbCUST;
		private DataSet data;
		private string dbConnectionStr;
		private string relatedDBTable;
		private string info;
		private string logistPlanType;
		private string logistAnalyticPlanType;
		private bool abortAfterExecution;
		private ArrayList postDDLs;
		private ArrayList preDDLs;
		private ArrayList afterDDLs;
		private SortedList messages;

		#region Layer 1 - General table names used in this plugin
		private const string csVAT = "vat";
		private const string csCUSTID = "custid";
		private const string csCMP = "cmp";
		private const string csCUST = "cust";
		private const string csASSET = "asset";
		private const string csACCT = "acct";
		private const string csACCTAL = "acctal";
		private const string csURLS = "urls";
		#endregion

		#region Layer 2 - Sql queries 
		private const string csSelectCUSTTableSQLQuery = "SELECT [VAT] FROM CUST";
		private const string csDetermineCUSTIDSQLQuery =
			"select cntval + 1 from GCNT where CNTID= 'CUSTID'";

		private const string csIsAssetCodeForCmpInDBQuery =
			"if exists (select ascode, cmpcode from asset where ascode = ? and cmpcode = ?) select 1 else select 0";
		#endregion

		#region Layer 3 - Fields and error messages
		private const string RelatedDBTableNotSupportedMsg = "dbipExtraLG Error : Το plugin δεν υποστηρίζει τον πίνακα της βάσης που δόθηκε.";
		private const string InvalidTableSuppliedErrorMsg = "dbipExtraLG Error : Δόθηκε άδειος πίνακας στο plugin.";
		private const string InvalidTableColumnErrorMsg = "dbipExtraLG Error : Δεν βρέθηκε στήλη με το όνομα {0} στον πίνακα που δόθηκε στο plugin.";
		private const string EmptyDBConnectionStrErrorMsg = "dbipExtraLG Error : Δόθηκε άδειο connection string στο plugin.";
		private const string EmptyRelatedDBTableErrorMsg = "dbipExtraLG Error : Δεν δόθηκε τιμή στο RelatedDBTable.";
		private const string FailedToRetrieveCUSTIDErrorMsg = "dbipExtraLG Error : Απέτυχε η ανάγνωση του CUSTID από τη βάση.";
		private const string FailedToRetrieveDBTableErrorMsg = "dbipExtraLG Error : Απέτυχε η ανάγνωση του πίνακα από τη βάση.";
		private const string ErrorOccurredMsg = "dbipExtraLG Error : Παρουσιάστηκε σφάλμα.";
		private const string csURLID = "urlid";
		private const string csCUSTID_LOGISTPLAN_MSG = "ΑΦΜ ΣΥΝΑΛΛΑΣΣΟΜΕΝΟΥ";
		private const string ChangedInvalidAFMToZeroMsg = "Έγινε αλλαγή λανθασμένου ΑΦΜ σε μηδενικό ΑΦΜ.";
		private const string FoundZeroAFMMsg = "Βρέθηκε μηδενικό ΑΦΜ.";
		private const string ChangedNullOrEmptyAFMToZeroMsg = "Έγινε αλλαγή κενού ή Null ΑΦΜ σε μηδενικό ΑΦΜ.";
		private const string DuplicateAFMInGivenTableMsg = "Βρέθηκε διπλοκαταχώρηση ΑΦΜ στον πίνακα που δόθηκε στο plugin.";
		private const string DuplicateAFMBetweenTablesMsg = "Το ΑΦΜ υπάρχει ήδη στον σχετικό πίνακα στη βάση.";
		private const string InvalidValueMsg = "Μη αποδεκτή τιμή στο πεδίο '{field}'.";
		private const string FieldValCheckFailedMsg = "Απέτυχε ο έλεγχος τιμών των πεδίων του template.";
		private const string HmerAgorasMegalApoEnarAposvMsg = "Βρέθηκε ημερομηνία αγοράς μεταγενέστερη της ημερομηνίας έναρξης απόσβεσης.";
		private const string AksiaKtisisMikrAposvApogrMsg = "Βρέθηκε αξία κτήσης μικρότερη από τις αποσβέσεις απογραφής.";
		private const string AksiaKtisisLTEQZeroMsg = "Βρέθηκε αξία κτήσης μικρότερη ή ίση με μηδέν.";
		private const string PosothtaGTZeroMsg = "Βρέθηκε ποσότητα μικρότερη ή ίση με μηδέν.";
		private const string InvalidAssetCodeMsg = "Βρέθηκε μη έγκυρος κωδικός παγίου {ASCODE} για την εταιρία με κωδικό {CMPCODE}.";
		private const string WillNotInsertRecordInDBMsg = "Η εγγραφή δεν θα καταχωρηθεί στη βάση.";
		private const string FailedToExecDBQueryErrorMsg = "dbipExtraMisthodosia Error : Απέτυχε η εκτέλεση ενός query στη βάση.";
		private const string DuplicateAssetForCmpFoundMsg = "Το πάγιο με κωδικό {asset_code} υπάρχει ήδη στη βάση για την εταιρία με κωδικό {cmp_code}.";
		private const string AposApogNotSuppliedMsg = "Δεν βρέθηκαν αποσβέσεις απογραφής για την ημερομηνία αποσβέσεων απογραφής που δόθηκε.";
		private const string HmAposApogNotSuppliedMsg = "Δεν βρέθηκε ημερομηνία αποσβέσεων απογραφής για τις αποσβέσεις απογραφής που δόθηκαν.";
		// fields used in asset template
		private const string csASID = "asid";
		private const string csASCODE = "ascode";
		private const string csASCODE_MSG = "ΚΩΔΙΚΟΣ";
		private const string csASDSC = "asdsc";
		private const string csASDSC_MSG = "ΠΕΡΙΓΡΑΦΗ";
		private const string csHMENARX = "hmenarx";
		private const string csHMENARX_MSG = "ΗΜΕΡΟΜΗΝΙΑ ΑΓΟΡΑΣ";
		private const string csPOSOTHTA = "posothta";
		private const string csPOSOTHTA_MSG = "ΠΟΣΟΤΗΤΑ";
		private const string csAMOUNT = "amount";
		private const string csAMOUNT_MSG = "ΑΞΙΑ ΚΤΗΣΗΣ";
		private const string csSYNTEL = "syntel";
		private const string csSYNTEL_MSG = "ΣΥΝΤΕΛΕΣΤΗΣ";
		private const string csHMAPOSAPOG = "hmaposapog";
		private const string csHMAPOSAPOG_MSG = "ΗΜ. ΑΠΟΣΒΕΣΕΩΝ ΑΠΟΓΡΑΦΗΣ";
		private const string csAPOSVAPOG = "aposvapog";
		private const string csAPOSVAPOG_MSG = "ΑΠΟΣΒΕΣΕΙΣ ΑΠΟΓΡΑΦΗΣ";
		// fields used in logistplan acct template
		private const string csCMPCODE = "cmpcode";
		private const string csCMPCODE_MSG = "ΚΩΔΙΚΟΣ ΕΤΑΙΡΙΑΣ";
		private const string csACTYPE = "actype";
		private const string csACTYPE_MSG = "ΕΙΔΟΣ ΛΟΓ/ΣΜΟΥ";
		private const string csALEXCLUDED = "alexcluded";
		private const string csALEXCLUDED_MSG = "ΑΠΟΚΛΕΙΣΜΟΣ ΑΠΟ ΑΝΑΛΥΤΙΚΗ ΛΟΓΙΣΤΙΚΗ";
		private const string csCITYVATDODTYPE = "cityvatdodtype";
		private const string csCITYVATDODTYPE_MSG = "ΔΡΑΣΤΗΡΙΟΤΗΤΑ ΔΗΦΟΔΩ";
		private const string csFLDE3 = "flde3";
		private const string csFLDE3_MSG = "ΠΕΔΙΟ ΕΝΤΥΠΟΥ Ε3";
		private const string csFLDVAT = "fldvat";
		private const string csFLDVAT_MSG = "ΠΕΔΙΟ ΕΝΤΥΠΟΥ ΦΠΑ";
		private const string csFLDVEA = "fldvea";
		private const string csFLDVEA_MSG = "ΚΩΔΙΚΟΣ ΕΚΡΟΗΣ ΓΙΑ ΦΠΑ ΕΝΔΟ/ΚΩΝ";
		private const string csFLDVTE = "fldvte";
		private const string csFLDVTE_MSG = "ΠΕΔΙΟ ΕΚΚΑΘΑΡΙΣΤΙΚΗΣ ΦΠΑ";
		private const string csISACTIVE = "isactive";
		private const string csISACTIVE_MSG = "ΕΝΕΡΓΟΣ";
		private const string csISCITYVATDOD = "iscityvatdod";
		private const string csISCITYVATDOD_MSG = "FLAG ΔΗΦΟΔΩ";
		private const string csISEA = "isea";
		private const string csISEA_MSG = "FLAG ΕΝΔΟΚΟΙΝΟΤΙΚΩΝ ΑΠΟΚΤΗΣΕΩΝ";
		private const string csISTRN = "istrn";
		private const string csISTRN_MSG = "FLAG KINEITAI";
		private const string csLCODE = "lcode";
		private const string csLCODE_MSG = "ΚΩΔΙΚΟΣ ΛΟΓΑΡΙΑΣΜΟΥ";
		private const string csLCRDB = "lcrdb";
		private const string csLCRDB_MSG = "ΤΥΠΟΣ ΛΟΓΑΡΙΑΣΜΟΥ";
		private const string csLDESC = "ldesc";
		private const string csLDESC_MSG = "ΠΕΡΙΓΡΑΦΗ";
		private const string csLVAT = "lvat";
		private const string csLVAT_MSG = "ΣΥΝ/ΝΟΣ ΛΟΓΑΡΙΑΣΜΟΣ ΦΠΑ";
		private const string csLVEA = "lvea";
		private const string csLVEA_MSG = "ΠΙΣΤΟΥΜΕΝΟΣ ΛΟΓ/ΣΜΟΣ ΓΙΑ ΕΝΔΟΚΟΙΝΟΤΙΚΕΣ";
		private const string csMSACODE = "msacode";
		private const string csMSACODE_MSG = "ΚΩΔ. ΜΣΚΚ ΑΓΟΡΩΝ";
		private const string csMSAPRC = "msaprc";
		private const string csMSAPRC_MSG = "% ΜΣΚΚ ΑΓΟΡΩΝ";
		private const string csMSCODE = "mscode";
		private const string csMSCODE_MSG = "ΚΩΔ. ΜΣΚΚ ΠΩΛΗΣΕΩΝ";
		private const string csMSPRC = "msprc";
		private const string csMSPRC_MSG = "% ΜΣΚΚ ΠΩΛΗΣΕΩΝ";
		private const string csSMK = "smk";
		private const string csSMK_MSG = "% ΜΙΚΤΟΥ ΚΕΡΔΟΥΣ";
		private const string csTOARTS = "toarts";
		private const string csTOARTS_MSG = "ΧΡΕΩΣΗ/ΠΙΣΤΩΣΗ";
		private const string csVATPERC = "vatperc";
		private const string csVATPERC_MSG = "% ΦΠΑ";
		private const string csVATPERCA = "vatperca";
		private const string csVATPERCA_MSG = "% ΦΠΑ ΕΠΙ ΠΩΛΗΣΕΩΝ";
		private const string csDoesLCODEExistForCMPCODEQuery =
			@"if exists (select lcode from {TABLE} where cmpcode = ? and lcode = ?)
     select 1
  else
     select 0
";
		private const string csGetCustIDFromVAT = @"declare @custid int;
select @custid = custid from cust where vat = {VAT};
if @custid is not null
   select @custid
else 
   select -1
";
		private const string csGetNumOfRowsFromCust = @"select count(*)
from cust
";
		private const string csIsTRNAcctForCMPCODE =
			@"select istrn from {TABLE} where cmpcode = ? and lcode = ?";

		private const string csIsThereSameLCODEPlanTypeInDB = 
			@"if exists (select lcode from {TABLE} where cmpcode = ? and len(lcode) = {LEN} and lcode like ? + '%')
     select 1
  else
     select 0
";
		
		private const string csDoesMSCODEMSKKExist =
			@"if exists (select mscode from mskkt where mscode = ?) 
     select 1
else
     select 0
";

		private const string csDoesMSACODEMSKKExist =
			@"if exists (select msacode from mskkt where msacode = ?) 
     select 1
else
     select 0
";
		
		private const string csGetMSAPRCValueBasedOnMSACODE = 
			@"select dt.msaprc
from mskkdt dt
where dt.mscode = (select m.mscode from MSKKT m where m.MSACODE = ?)
and dt.enddate = convert(datetime, '{DT}', 103)
";
		
		private const string csGetMSPRCValueBasedOnMSCODE = 
			@"select msprc from mskkdt where mscode = ? and enddate = convert(datetime, '{DT}', 103)
";

		private const string RuleFldErrMsg = "VR#{0}({1}) : {2}";

		private const string Rule0_ErrMsg = "Ο λογαριασμός υπάρχει ήδη. Αδύνατη η εισαγωγή";
		private const string Rule1_ErrMsg = "Ο λογαριασμός δεν είναι κινούμενος (πεδίο ISTRN <> 1).";
		private const string Rule2_ErrMsg = "Μη αποδεκτή τιμή για το πεδίο είδους λογαριασμού (πεδίο ACTYPE <> 0,1,2,3,4,5,9).";
		private const string Rule3_ErrMsg = "Μη συμβατή τιμή με είδος λογαριασμού (πεδίο ACTYPE <> 0,1).";
		private const string Rule4_ErrMsg = "Μη συμβατή τιμή με είδος λογαριασμού (πεδίο ACTYPE <> 2,3).";
		private const string Rule5_ErrMsg = "Μη συμβατή τιμή με είδος λογαριασμού (πεδίο ACTYPE <> 0,1,4,5).";
		private const string Rule6_ErrMsg = "Μη συμβατή τιμή με είδος λογαριασμού (πεδίο ACTYPE <> 1).";
		private const string Rule7_ErrMsg = "Ο λογαριασμός δεν είναι ορισμένος για ενδοκοινοτικές συναλλαγές (ISEA <> 1).";
		private const string Rule8_ErrMsg = "Μη συμβατή μορφή Λογαριασμού Λογιστικού Σχεδίου.";
		private const string Rule8_AnalyticPlan_ErrMsg = "Μη συμβατή μορφή Λογαριασμού Αναλυτικού Λογιστικού Σχεδίου.";
		private const string Rule9_ErrMsg = "Ο ΜΣΚΚ δεν υπάρχει.";
		private const string Rule10_ErrMsg = "Μη συμβατή τιμή για το πεδίο {0} ({1} <> 0,1).";
		private const string Rule11_ErrMsg = "Μη συμβατή τιμή για το πεδίο {0} ({1} <> 1,2).";
		private const string Rule11_1_ErrMsg = "Μη συμβατή τιμή για το πεδίο {0}. Για ISCITYVATDOD = 0 αποδεκτή τιμή μόνο το 0.";
		private const string Rule12_ErrMsg = "Δεν υπάρχει ο ανωτεροβάθμιος λογαριασμός.";
		private const string Rule13_ErrMsg = "Τα στοιχεία του χρησιμοποιούμενου Λογαριασμού για το πεδίο {0} δεν υπάρχουν.";
		private const string Rule14_ErrMsg = "Ο κωδικός Λογαριασμού υπάρχει περισσότερες από μία φορές.";
		private const string Rule15_ErrMsg = "Ο λογαριασμός δεν μπορεί να είναι κινούμενος γιατί υπάρχει κατωτεροβάθμιος λογαριασμός.";
		private const string Rule16_ErrMsg = "Δεν έχει οριστεί Κωδικός Εκροής για ΦΠΑ Ενδοκ/κών ή/και Πιστούμενος Λογ/σμός για Ενδοκοινοτικές.";
		private const string Rule17_ErrMsg = "Μη αποδεκτή τιμή % ΜΣΚΚ.";
		private const string Rule18_ErrMsg = "Μη αποδεκτή τιμή για το πεδίο {0} ({1} | 0, 1, 2).";
		private const string Rule19_ErrMsg = "Μη αποδεκτός κωδικός Λογαριασμού. Ο Λογ/σμός Αναλυτικής πρέπει να ξεκινά με 9";
		private const string Rule20_ErrMsg = "Μη αποδεκτή τιμή για κωδικό λογαριασμού. Η ομάδα λογαριασμού πρέπει να είναι από 1 εως και 8";
		private const string Rule21_ErrMsg = "Ο συνδεόμενος λογαριασμός {0} δεν είναι κινούμενος.";

		private const string AssociatedCstmrNotFoundErrMsg = "Ο συνδεδεμένος συναλλασσόμενος δεν βρέθηκε.";
		private const string CstmrTblIsEmptyErrMsg = "Δεν βρέθηκαν δεδομένα σταθερών στοιχείων συναλλασσομένων.";

		private const string IncorrectTemplateForLogistPlanProjectType = "Το λογιστικό σχέδιο που έχει δοθεί δεν επιτρέπει τη χρήση του συγκεκριμένου template.";

		private const string InvalidParentAcctErrMsg = "Η εγγραφή δεν θα περάσει στη βάση γιατί παρουσιάστηκε σφάλμα στον ανωτεροβάθμιο λογαριασμό ({0}).";
		private const string InvalidTypeErrMsg = "Το πεδίο '{0}' δεν έχει τη σωστή μορφή δεδομένων που απαιτείται.";

		#endregion
		#endregion

		#region Class Properties
		public System.Data.DataSet Data {
			get { return this.data; }
			set { this.data = value; }
		}
		public String RelatedDBTable {
			get { return this.relatedDBTable; }
			set { this.relatedDBTable = value; }
		}
		public string ConnectionString {
			get { return dbConnectionStr; }
			set { dbConnectionStr = value; }
		}
		public string LogistPlanType {
			get { return logistPlanType; }
			set { logistPlanType = value; }
		}

		public string LogistAnalyticPlanType {
			get { return logistAnalyticPlanType; }
			set { logistAnalyticPlanType = value; }
		}
		public string Info {
			get { return info; }
			set { info = value; }
	}
		public bool AbortAfterExecution {
			get { return this.abortAfterExecution; }
			set { abortAfterExecution = value; }
		}
		public ArrayList PostDDLs {
			get { return postDDLs; }
			set { postDDLs = value; }
		}
		public ArrayList PreDDLs {
			get { return preDDLs; }
			set { preDDLs = value; }
		}
		public ArrayList AfterDDLs {
			get { return afterDDLs; }
			set { afterDDLs = value; }
		}
		public SortedList Messages {
			get { return messages; }
			set { messages = value; }
		}
		#endregion

		#region Class Methods
		public void Validate() 
		{
			try {
				abortAfterExecution = false;
				/*  First of all, check if we have any problem with the data passed in
				    to us from the caller (i.e. the plugin caller).
				    We can not do anything if data is invalid. Stop execution */
				CheckSuppliedData(data, this.dbConnectionStr, this.relatedDBTable);

				switch (this.relatedDBTable.ToLower()) {
					case csCMP:
						ValidateCMP();
						break;
					case csCUST:
						ValidateCUST();
						break;
					case csASSET:
						ValidateASSET();
						break;
					case csACCT:
						ValidateACCT();
						break;
					case csACCTAL:
						ValidateACCTAL();
						break;
					case csURLS:
						ValidateURLS();
						break;
				}
			}
			catch (PluginInterfaceNS.PluginException e) {
				abortAfterExecution = true;
				throw e;
			}
			catch (System.Exception sysEx) {
				abortAfterExecution = true;
				throw new PluginException(ErrorOccurredMsg, sysEx);
			}
		}
		private void CheckSuppliedData(DataSet suppliedDataset, string connStr, string relatedDBTbl)
		{
			/* NOTE : We can not use this plugin if we get in an invalid DataSet to check. Throw exception */
			if (suppliedDataset == null || suppliedDataset.Tables == null || suppliedDataset.Tables[0].Columns == null || suppliedDataset.Tables[0].Rows == null) {
				throw new PluginException(InvalidTableSuppliedErrorMsg);
			}

			if (connStr == null || connStr.Length == 0) {
				throw new PluginException(EmptyDBConnectionStrErrorMsg);
			}
			if (relatedDBTbl == null) {
				throw new PluginException(EmptyRelatedDBTableErrorMsg);
			}

			if (relatedDBTbl.ToLower() == csCMP) {
				if (!suppliedDataset.Tables[0].Columns.Contains(csVAT)) {
					throw new PluginException(String.Format(InvalidTableColumnErrorMsg, csVAT));
				}
			}
			else if (relatedDBTbl.ToLower() == csCUST) {
				if (!suppliedDataset.Tables[0].Columns.Contains(csVAT)) {
					throw new PluginException(String.Format(InvalidTableColumnErrorMsg, csVAT));
				}
				if (!suppliedDataset.Tables[0].Columns.Contains(csCUSTID)) {
					throw new PluginException(String.Format(InvalidTableColumnErrorMsg, csCUSTID));
				}
			}
			else if (relatedDBTbl.ToLower() == csASSET) {
				// Nothing to check for this table
			}
			else if (relatedDBTbl.ToLower() == csACCT) {
				// Nothing to check for this table
			}
			else if (relatedDBTbl.ToLower() == csACCTAL) {
				// Nothing to check for this table
			}
			else if (relatedDBTbl.ToLower() == csURLS) {
				// Nothing to check for this table
			}
			else {
				throw new PluginException(RelatedDBTableNotSupportedMsg);
			}
		}

		//calls validation functions for cutomers
		private void ValidateCMP() 
		{
			CheckAndReplaceInvalidAFMs(data.Tables[0], csVAT, ref messages);
		}
		private void ValidateCUST() 
		{
			CheckAndReplaceInvalidAFMs(data.Tables[0], csVAT, ref messages);
			ChkDuplValidAFMsInGivenTable(data.Tables[0], csVAT, ref messages);
			dbCUST = RetrieveDBTable(dbConnectionStr, relatedDBTable, csSelectCUSTTableSQLQuery);
			ChkDuplValidAFMsBetweenTables(data.Tables[0], csVAT, csCUSTID, ref messages, dbCUST);
		}

		// calls validation functions for assets
		private void ValidateASSET() 
		{
			// 1st step : check data format
			CheckAssetDataFormat(data.Tables[0], ref messages);
			// 2nd step : check rest of validity rules
			CheckAssetValidityRules(data.Tables[0], ref messages);
		}

		// calls validation functions for LOGISTPLAN_ACCT
		private void ValidateACCT() 
		{
			if (logistPlanType != null && logistPlanType.Trim().Length > 0) {
				// 1st step : check data format
				CheckLogistAcctDataFormat(data.Tables[0], ref messages);
				// 2nd step : check rest of validity rules
				CheckLogistAcctValidityRules(data.Tables[0], ref messages);
			}
			else {
				throw new PluginException(IncorrectTemplateForLogistPlanProjectType);
			}
		}
		
		//calls validation funciotns for LOGISTPLAN_ACCT_INSERT_ANAL
		private void ValidateACCTAL() 
		{
			if (logistAnalyticPlanType != null && logistAnalyticPlanType.Trim().Length > 0) {
				// 1st step : check data format
				CheckLogistAnalyticAcctDataFormat(data.Tables[0], ref messages);
				// 2nd step : check rest of validity rules
				CheckLogistAnalyticAcctValidityRules(data.Tables[0], ref messages);
			}
			else {
				throw new PluginException(IncorrectTemplateForLogistPlanProjectType);
			}
		}

		private void ValidateURLS() 
		{
			DataView dv = data.Tables[0].DefaultView;
			System.Data.DataTable distinctTable = dv.ToTable(true, "URLID", "CMPCODE");

			System.Data.DataTable dt = data.Tables[0].Clone();

			for (int i = 0; i < distinctTable.Rows.Count; i++) 
			{
				foreach (DataRow row in data.Tables[0].Rows) 
				{
					if (object.Equals(row["URLID"], distinctTable.Rows[i]["URLID"]) && object.Equals(row["CMPCODE"], distinctTable.Rows[i]["CMPCODE"])) 
					{
						dt.ImportRow(row);
						break;
					}
				}
			}

			data.Tables[0].Clear();

			for (int i = 0; i < dt.Rows.Count; i++) 
			{
				data.Tables[0].ImportRow(dt.Rows[i]);
			}
		}

		#region Methods that check date format (1st phase validation)

		private void CheckAssetDataFormat(DataTable tbl, ref SortedList messageList) 
		{
			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				// check cmpcode
				try {
					Convert.ToInt32(tbl.Rows[i][csCMPCODE]); 
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csCMPCODE_MSG), PluginMessage.Message_Type.Error, i));
				}

				try {
					Convert.ToDateTime(tbl.Rows[i][csHMENARX]); 
					string[] dateParts = tbl.Rows[i][csHMENARX].ToString().Split('/');

					// validate the structure of date
					if (dateParts != null && dateParts.Length == 3) 
					{
						if (dateParts[2].Length != 4) 
						{
							AddMessage(ref messages, i, 
								new PluginMessage(InvalidValueMsg.Replace("{field}", csHMENARX_MSG), PluginMessage.Message_Type.Error, i));
						}
					}
					else
					{
						AddMessage(ref messages, i, 
							new PluginMessage(InvalidValueMsg.Replace("{field}", csHMENARX_MSG), PluginMessage.Message_Type.Error, i));
					}
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csHMENARX_MSG), PluginMessage.Message_Type.Error, i));
				}

				// check posothta - mporei na einai kai null
				try {
					if (tbl.Rows[i][csPOSOTHTA] != null && tbl.Rows[i][csPOSOTHTA].ToString().Length > 0) {
						Convert.ToInt32(tbl.Rows[i][csPOSOTHTA]);
					}
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csPOSOTHTA_MSG), PluginMessage.Message_Type.Error, i));
				}
				// check amount
				try {
					// lets try first to convert the dot to comma
					tbl.Rows[i][csAMOUNT] =	tbl.Rows[i][csAMOUNT].ToString().Replace(".", ",");
					Convert.ToSingle(tbl.Rows[i][csAMOUNT]);
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csAMOUNT_MSG), PluginMessage.Message_Type.Error, i));
				}
				// check syntelestis
				try {
					// lets try first to convert the dot to comma
					tbl.Rows[i][csSYNTEL] =	tbl.Rows[i][csSYNTEL].ToString().Replace(".", ",");
					Convert.ToSingle(tbl.Rows[i][csSYNTEL]); 
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csSYNTEL_MSG), PluginMessage.Message_Type.Error, i));
				}
				// check hmaposapog - mporei na einai kai null
				try {
					if (tbl.Rows[i][csHMAPOSAPOG] != null && tbl.Rows[i][csHMAPOSAPOG].ToString().Length > 0) {
						Convert.ToDateTime(tbl.Rows[i][csHMAPOSAPOG]);
						string[] dateParts2 = tbl.Rows[i][csHMAPOSAPOG].ToString().Split('/');
						// validate the structure of date
						if (dateParts2 != null && dateParts2.Length == 3) 
						{
							if (dateParts2[2].Length != 4) 
							{
								AddMessage(ref messages, i, 
									new PluginMessage(InvalidValueMsg.Replace("{field}", csHMAPOSAPOG_MSG), PluginMessage.Message_Type.Error, i));
							}
						}
						else
						{
							AddMessage(ref messages, i, 
								new PluginMessage(InvalidValueMsg.Replace("{field}", csHMAPOSAPOG_MSG), PluginMessage.Message_Type.Error, i));
						}
					}
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csHMAPOSAPOG_MSG), PluginMessage.Message_Type.Error, i));
				}
				// check aposvapog - mporei na einai kai null
				try {
					if (tbl.Rows[i][csAPOSVAPOG] != null && tbl.Rows[i][csAPOSVAPOG].ToString().Length > 0) {
						// lets try first to convert the dot to comma
						tbl.Rows[i][csAPOSVAPOG] =	tbl.Rows[i][csAPOSVAPOG].ToString().Replace(".", ",");
						Convert.ToSingle(tbl.Rows[i][csAPOSVAPOG]);
					}
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csAPOSVAPOG_MSG), PluginMessage.Message_Type.Error, i));
				}
				// check ASCODE
				try {
					if (tbl.Rows[i][csASCODE] == null || tbl.Rows[i][csASCODE].ToString().Length == 0) {
						AddMessage(ref messages, i, 
							new PluginMessage(InvalidValueMsg.Replace("{field}", csASCODE_MSG), PluginMessage.Message_Type.Error, i));
					}
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", csASCODE_MSG), PluginMessage.Message_Type.Error, i));
				}
				// check ASDSC
				try {
					if (tbl.Rows[i][csASDSC] == null || tbl.Rows[i][csASDSC].ToString().Length == 0) {
						AddMessage(ref messages, i, 
							new PluginMessage(InvalidValueMsg.Replace("{field}", "ΠΕΡΙΓΡΑΦΗ"), PluginMessage.Message_Type.Error, i));
					}
				} catch {
					AddMessage(ref messages, i, 
						new PluginMessage(InvalidValueMsg.Replace("{field}", "ΠΕΡΙΓΡΑΦΗ"), PluginMessage.Message_Type.Error, i));
				}
			}
		}
		
		/// <summary>
		/// This method checks if the given data satisfy the template rules (2nd phase validation)
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="messageList"></param>
		private void CheckAssetValidityRules(DataTable tbl, ref SortedList messageList) 
		{
			DateTime dtHmenarx;
			DateTime dtHmenaposapog;
			float amount;
			float aposvapog;
			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				try {
					// check if there is already an asset object in the db
					if (IsAssetCodeForCmpInDBQuery(tbl.Rows[i][csASCODE].ToString(), tbl.Rows[i][csCMPCODE].ToString()) == true) {
						string msg = DuplicateAssetForCmpFoundMsg.Replace("{asset_code}", tbl.Rows[i][csASCODE].ToString());
						msg = msg.Replace("{cmp_code}", tbl.Rows[i][csCMPCODE].ToString());
						AddMessage(ref messages, i, new PluginMessage(msg + " Η εγγραφή δεν θα καταχωρηθεί στη βάση.", PluginMessage.Message_Type.Error, i));
					}
					// check date relations
					if (tbl.Rows[i][csHMAPOSAPOG] != null && tbl.Rows[i][csHMAPOSAPOG].ToString().Trim().Length > 0) {
						dtHmenarx =	Convert.ToDateTime(tbl.Rows[i][csHMENARX]);
						dtHmenaposapog = Convert.ToDateTime(tbl.Rows[i][csHMAPOSAPOG]);
						if (DateTime.Compare(dtHmenarx, dtHmenaposapog) > 0) {
							AddMessage(ref messages, i, 
								new PluginMessage(HmerAgorasMegalApoEnarAposvMsg + " " + WillNotInsertRecordInDBMsg, PluginMessage.Message_Type.Error, i));
						}
					}
					// check asset amount 
					amount = Convert.ToSingle(tbl.Rows[i][csAMOUNT]);
					if (amount <= 0) {
						AddMessage(ref messages, i, 
							new PluginMessage(AksiaKtisisLTEQZeroMsg + " " + WillNotInsertRecordInDBMsg, PluginMessage.Message_Type.Error, i));
					}
					// check aposvapog
					if (tbl.Rows[i][csAPOSVAPOG] != null && tbl.Rows[i][csAPOSVAPOG].ToString().Trim().Length > 0) {
						aposvapog = Convert.ToSingle(tbl.Rows[i][csAPOSVAPOG]);
						if (amount < aposvapog) {
							AddMessage(ref messages, i, 
								new PluginMessage(AksiaKtisisMikrAposvApogrMsg + " " + WillNotInsertRecordInDBMsg, PluginMessage.Message_Type.Error, i));
						}
					}
					// check posothta
					if (tbl.Rows[i][csPOSOTHTA] != null && tbl.Rows[i][csPOSOTHTA].ToString().Trim().Length > 0 && Convert.ToInt32(tbl.Rows[i][csPOSOTHTA]) <= 0) {
						AddMessage(ref messages, i, 
							new PluginMessage(PosothtaGTZeroMsg + " " + WillNotInsertRecordInDBMsg, PluginMessage.Message_Type.Error, i));
					}
					// check if there is no aposvaposapografis date
					if (tbl.Rows[i][csHMAPOSAPOG] != null && tbl.Rows[i][csHMAPOSAPOG].ToString().Trim().Length > 0)  {
						// but there is aposvapografis
						if (tbl.Rows[i][csAPOSVAPOG] == null || tbl.Rows[i][csAPOSVAPOG].ToString().Trim().Length == 0) {
							AddMessage(ref messages, i, 
								new PluginMessage(AposApogNotSuppliedMsg + " " + WillNotInsertRecordInDBMsg, PluginMessage.Message_Type.Error, i));
						}
					}
						// there is no aposvapografis date but there is an amount for aposvapografis
					else if (tbl.Rows[i][csAPOSVAPOG] != null && tbl.Rows[i][csAPOSVAPOG].ToString().Trim().Length > 0) {
						AddMessage(ref messages, i, 
							new PluginMessage(HmAposApogNotSuppliedMsg + " " + WillNotInsertRecordInDBMsg, PluginMessage.Message_Type.Error, i));
					}
						// date is null - put it to default and amount to zero
					else {
						tbl.Rows[i][csHMAPOSAPOG] = "1/1/1900";
						tbl.Rows[i][csAPOSVAPOG] = Convert.ToSingle(0);
					}

					// finally - convert commas into dots for every row to avoid problems
					tbl.Rows[i][csAPOSVAPOG] =	tbl.Rows[i][csAPOSVAPOG].ToString().Replace(",", ".");
					tbl.Rows[i][csAMOUNT] =	tbl.Rows[i][csAMOUNT].ToString().Replace(",", ".");
				} catch {
				}
			}
		}

		private void CheckLogistAcctDataFormat(DataTable tbl, ref SortedList messageList) 
		{
			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				// actype
				if (tbl.Rows[i][csACTYPE] != null && tbl.Rows[i][csACTYPE].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csACTYPE]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csACTYPE_MSG), PluginMessage.Message_Type.Error, i));
					}
				}

				// alexcluded
				if (tbl.Rows[i][csALEXCLUDED] != null && tbl.Rows[i][csALEXCLUDED].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csALEXCLUDED]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csALEXCLUDED_MSG), PluginMessage.Message_Type.Error, i));
					}
				}

				// citvatdotype
				if (tbl.Rows[i][csCITYVATDODTYPE] != null && tbl.Rows[i][csCITYVATDODTYPE].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt32(tbl.Rows[i][csCITYVATDODTYPE]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csCITYVATDODTYPE_MSG), PluginMessage.Message_Type.Error, i));
					}
				}

				// custid
				if (tbl.Rows[i][csCUSTID] != null && tbl.Rows[i][csCUSTID].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt32(tbl.Rows[i][csCUSTID]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csCUSTID_LOGISTPLAN_MSG), PluginMessage.Message_Type.Error, i));
					}
				}

				// flde3
				if (tbl.Rows[i][csFLDE3] != null && tbl.Rows[i][csFLDE3].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csFLDE3]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csFLDE3_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// fldvat
				if (tbl.Rows[i][csFLDVAT] != null && tbl.Rows[i][csFLDVAT].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csFLDVAT]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csFLDVAT_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// fldvea
				if (tbl.Rows[i][csFLDVEA] != null && tbl.Rows[i][csFLDVEA].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csFLDVEA]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csFLDVEA_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// fldvte
				if (tbl.Rows[i][csFLDVTE] != null && tbl.Rows[i][csFLDVTE].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csFLDVTE]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csFLDVTE_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// isactive
				if (tbl.Rows[i][csISACTIVE] != null && tbl.Rows[i][csISACTIVE].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt32(tbl.Rows[i][csISACTIVE]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csISACTIVE_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// iscitvatdod
				if (tbl.Rows[i][csISCITYVATDOD] != null && tbl.Rows[i][csISCITYVATDOD].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt32(tbl.Rows[i][csISCITYVATDOD]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csISCITYVATDOD_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// isea
				if (tbl.Rows[i][csISEA] != null && tbl.Rows[i][csISEA].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csISEA]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csISEA_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// istrn
				if (tbl.Rows[i][csISTRN] != null && tbl.Rows[i][csISTRN].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csISTRN]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csISTRN_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// lcrdb
				if (tbl.Rows[i][csLCRDB] != null && tbl.Rows[i][csLCRDB].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csLCRDB]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csLCRDB_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// msaprc
				if (tbl.Rows[i][csMSAPRC] != null && tbl.Rows[i][csMSAPRC].ToString().Trim().Length > 0) {
					try {
						Convert.ToSingle(tbl.Rows[i][csMSAPRC]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csMSAPRC_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// msprc
				if (tbl.Rows[i][csMSPRC] != null && tbl.Rows[i][csMSPRC].ToString().Trim().Length > 0) {
					try {
						Convert.ToSingle(tbl.Rows[i][csMSPRC]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csMSPRC_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// smk
				if (tbl.Rows[i][csSMK] != null && tbl.Rows[i][csSMK].ToString().Trim().Length > 0) {
					try {
						Convert.ToSingle(tbl.Rows[i][csSMK]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csSMK_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// toarts
				if (tbl.Rows[i][csTOARTS] != null && tbl.Rows[i][csTOARTS].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csTOARTS]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csTOARTS_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// vatperc
				if (tbl.Rows[i][csVATPERC] != null && tbl.Rows[i][csVATPERC].ToString().Trim().Length > 0) {
					try {
						Convert.ToSingle(tbl.Rows[i][csVATPERC]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csVATPERC_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
				
				// vatperca
				if (tbl.Rows[i][csVATPERCA] != null && tbl.Rows[i][csVATPERCA].ToString().Trim().Length > 0) {
					try {
						Convert.ToSingle(tbl.Rows[i][csVATPERCA]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csVATPERCA_MSG), PluginMessage.Message_Type.Error, i));
					}
				}
			}
		}
		
		private void CheckLogistAcctValidityRules(DataTable tbl, ref SortedList messageList) 
		{
			bool foundDuplicate = false;
			string query = null;

			char delimiter = '\0';
			for (int i = 0; i < logistPlanType.Length; i++) 
			{
				if (Char.ToUpper(logistPlanType[i]) != 'X') 
				{
					delimiter = logistPlanType[i];
					break;
				}
			}

			string cmpCode = null;
			string lcode = null;
			char firstChrOfParentAcct;
			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				foundDuplicate = false;

				cmpCode = tbl.Rows[i][csCMPCODE].ToString();
				lcode = tbl.Rows[i][csLCODE].ToString();
				
				try {

					// Only apply validation if there is no error messages so far for the current record in loop.
					if (messages == null || messages != null && !messages.ContainsKey(i)) 
					{
						/* ---------------------------------------- FIELD VALIDATION RULES ---------------------------------------- */

						// LCODE checks
						if (lcode.Trim().Length > 0) 
						{
							// Check if LCODE has the format as described in Logistplan Type
							if (IsGivenLogistPlanAppropriate(logistPlanType, lcode, delimiter) == false) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 8, csLCODE_MSG, Rule8_ErrMsg), PluginMessage.Message_Type.Error, i));
							}

							// SCR : 28/09/2010
							// Check a character of '9' should not be inserted at the start of a LCODE.
							else if (lcode[0] > '8') 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 20, csLCODE_MSG, Rule20_ErrMsg), PluginMessage.Message_Type.Error, i));
							}

							// SCR : 28/09/2010
							// Check if LCODE already exists in STD DB. If yes then NOT insert that row.
							else 
							{
								query = csDoesLCODEExistForCMPCODEQuery.Replace("{TABLE}", csACCT);
								if (ReturnQueryValue(dbConnectionStr, query, cmpCode, lcode) > 0) 
								{
									foundDuplicate = true;
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 0, csLCODE_MSG, Rule0_ErrMsg), PluginMessage.Message_Type.Error, i));
								}
							}
						}

						// ACTYPE checks
						if (tbl.Rows[i][csACTYPE] != null && tbl.Rows[i][csACTYPE].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csACTYPE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								case "2":
									break;
								case "3":
									break;
								case "4":
									break;
								case "5":
									break;
								case "9":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 2, csACTYPE_MSG, Rule2_ErrMsg), PluginMessage.Message_Type.Error, i));
									break;
							}
						}

						// ALEXCLUDE checks
						if (tbl.Rows[i][csALEXCLUDED] != null) 
						{
							if (tbl.Rows[i][csALEXCLUDED].ToString().Trim().Length > 0) 
							{
								switch (tbl.Rows[i][csALEXCLUDED].ToString()) 
								{
									case "0":
										break;
									case "1":
										break;
									default:
										AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csALEXCLUDED_MSG, String.Format(Rule10_ErrMsg, "ALEXCLUDED", "ALEXCLUDED")), PluginMessage.Message_Type.Error, i));
										break;
								}
							}
							// SCR : 28/09/2010
							// We need to fill ALEXCLUDED based on 1st char of LCODE. If 1st char of LCODE is 9 then ALEXCLUDED should be 0, otherwise it should be 1.
							else 
							{
								firstChrOfParentAcct = tbl.Rows[i][csLCODE].ToString()[0];
								if (Char.IsDigit(firstChrOfParentAcct)) 
								{
									if (firstChrOfParentAcct < '9') 
									{
										tbl.Rows[i][csALEXCLUDED] = 1;
									}
									else 
									{
										tbl.Rows[i][csALEXCLUDED] = 0;
									}
								}
							}
						}


						// CITYVATDODTYPE checks
						if (tbl.Rows[i][csCITYVATDODTYPE] != null && tbl.Rows[i][csCITYVATDODTYPE].ToString().Trim().Length > 0) 
						{
							// if 0
							if (tbl.Rows[i][csISCITYVATDOD].ToString() == "0") 
							{
								if (tbl.Rows[i][csCITYVATDODTYPE].ToString() != "0") 
								{
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 11, csCITYVATDODTYPE_MSG, String.Format(Rule11_1_ErrMsg, "CITYVATDODTYPE")), PluginMessage.Message_Type.Error, i));
								}
							}
							// if 1 or 2
							else 
							{
								switch (tbl.Rows[i][csCITYVATDODTYPE].ToString()) 
								{
									case "1":
										break;
									case "2":
										break;
									default:
										AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 11, csCITYVATDODTYPE_MSG, String.Format(Rule11_ErrMsg, "CITYVATDODTYPE", "CITYVATDODTYPE")), PluginMessage.Message_Type.Error, i));
										break;
								}
							}

						}

						// CUSTID checks
						if (tbl.Rows[i][csCUSTID] != null && tbl.Rows[i][csCUSTID].ToString().Trim().Length > 0) 
						{
							// Check just for non-kinoumeno accounts.
							if (tbl.Rows[i][csISTRN].ToString() != "1") 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 1, csCUSTID_LOGISTPLAN_MSG, Rule1_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							else 
							{
								// acctype values corresponding rows from CUST table. if not exists, raise error.
								switch (tbl.Rows[i][csACTYPE].ToString()) 
								{
									case "2":
									case "3":
										if (ReturnQueryValue(dbConnectionStr, csGetNumOfRowsFromCust) < 1) 
										{
											AddMessage(ref messages, i, 
												new PluginMessage(CstmrTblIsEmptyErrMsg, PluginMessage.Message_Type.Error, i));
										}
										else 
										{
											int vat = Convert.ToInt32(tbl.Rows[i][csCUSTID]);
											if (vat != 0) 
											{
												query = csGetCustIDFromVAT.Replace("{VAT}", vat.ToString());
												int ret = ReturnQueryValue(dbConnectionStr, query);
												if (ret < 0) 
												{
													AddMessage(ref messages, i, 
														new PluginMessage(AssociatedCstmrNotFoundErrMsg, PluginMessage.Message_Type.Error, i));
												}
												// SCR : 28/01/2011
												else 
												{
													tbl.Rows[i][csCUSTID] = ret;
												}
											}
											else
											{
												AddMessage(ref messages, i, 
													new PluginMessage(AssociatedCstmrNotFoundErrMsg, PluginMessage.Message_Type.Error, i));
											}
										}
										break;
									default:
										AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 4, csCUSTID_LOGISTPLAN_MSG, Rule4_ErrMsg), PluginMessage.Message_Type.Error, i));
										break;
								}
							}
						}

						// FLDE3 checks
						if (tbl.Rows[i][csFLDE3] != null && tbl.Rows[i][csFLDE3].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csACTYPE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								case "4":
									break;
								case "5":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 5, csFLDE3_MSG, Rule5_ErrMsg), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// FLDVAT checks
						if (tbl.Rows[i][csFLDVAT] != null && tbl.Rows[i][csFLDVAT].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csACTYPE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								case "4":
									break;
								case "5":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 5, csFLDVAT_MSG, Rule5_ErrMsg), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// FLDVEA checks
						if (tbl.Rows[i][csFLDVEA] != null && tbl.Rows[i][csFLDVEA].ToString().Trim().Length > 0) 
						{
							// Check just for non-kinoumeno accounts.
							if (tbl.Rows[i][csISTRN].ToString() != "1") 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 1, csFLDVEA_MSG, Rule1_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							// SCR : 28/09/2010
							// Check if field value is valid based on field ISEA. If not (ISEA is not flagged) raise an error.
							else if (tbl.Rows[i][csISEA].ToString() != "1") 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 7, csFLDVEA_MSG, Rule7_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
						}
				
						// FLDVTE checks
						if (tbl.Rows[i][csFLDVTE] != null && tbl.Rows[i][csFLDVTE].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csACTYPE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								case "4":
									break;
								case "5":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 5, csFLDVTE_MSG, Rule5_ErrMsg), PluginMessage.Message_Type.Error, i));
									break;
							}
						}

						// ISACTIVE checks
						if (tbl.Rows[i][csISACTIVE] != null && tbl.Rows[i][csISACTIVE].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csISACTIVE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csISACTIVE_MSG, String.Format(Rule10_ErrMsg, "ISACTIVE", "ISACTIVE")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}

						// ISCITYVATDOD checks
						if (tbl.Rows[i][csISCITYVATDOD] != null && tbl.Rows[i][csISCITYVATDOD].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csISCITYVATDOD].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csISCITYVATDOD_MSG, String.Format(Rule10_ErrMsg, "ISCITYVATDOD", "ISCITYVATDOD")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// ISEA checks
						if (tbl.Rows[i][csISEA] != null && tbl.Rows[i][csISEA].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csISEA].ToString()) 
							{
								case "0":
									break;
								case "1":
									if (tbl.Rows[i][csFLDVEA] != null && tbl.Rows[i][csFLDVEA].ToString().Trim().Length > 0 
										&& tbl.Rows[i][csLVEA] != null && tbl.Rows[i][csLVEA].ToString().Trim().Length > 0) 
									{ 
										// Ok as everything else are the same
									}
									else 
									{
										AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 16, csISEA_MSG, Rule16_ErrMsg), PluginMessage.Message_Type.Error, i));
									}
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csISEA_MSG, String.Format(Rule10_ErrMsg, "ISEA", "ISEA")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// ISTRN checks
						if (tbl.Rows[i][csISTRN] != null && tbl.Rows[i][csISTRN].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csISTRN].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csISTRN_MSG, String.Format(Rule10_ErrMsg, "ISTRN", "ISTRN")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}

						// LCRDB checks
						if (tbl.Rows[i][csLCRDB] != null && tbl.Rows[i][csLCRDB].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csLCRDB].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								case "2":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 18, csLCRDB_MSG, String.Format(Rule18_ErrMsg, "LCRDB", "LCRDB")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// LVAT checks
						if (tbl.Rows[i][csLVAT] != null && tbl.Rows[i][csLVAT].ToString().Trim().Length > 0) 
						{
							string funcVal = tbl.Rows[i][csLVAT].ToString();
							if (tbl.Rows[i][csISTRN].ToString() != "1") 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 1, csLVAT_MSG, Rule1_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							else 
							{
								switch (tbl.Rows[i][csACTYPE].ToString()) 
								{
									case "0":
									case "1":
										if (IsGivenLogistPlanAppropriate(logistPlanType, funcVal, delimiter) == false) 
										{
											AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 8, csLVAT_MSG, Rule8_ErrMsg), PluginMessage.Message_Type.Error, i));
										}
										break;
									default:
										AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 3, csLVAT_MSG, Rule3_ErrMsg), PluginMessage.Message_Type.Error, i));
										break;
								}
							}
						}

						// SCR : 28/09/2010
						// LVEA checks
						if (tbl.Rows[i][csLVEA] != null && tbl.Rows[i][csLVEA].ToString().Trim().Length > 0) 
						{
							string funcVal = tbl.Rows[i][csLVEA].ToString();
							if (tbl.Rows[i][csISTRN].ToString() != "1") 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 1, csLVEA_MSG, Rule1_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							else if (tbl.Rows[i][csISEA].ToString() != "1") 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 7, csLVEA_MSG, Rule7_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							else if (IsGivenLogistPlanAppropriate(logistPlanType, funcVal, delimiter) == false) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 8, csLVEA_MSG, Rule8_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
						}
				
						// MSACODE checks
						if (tbl.Rows[i][csMSACODE] != null && tbl.Rows[i][csMSACODE].ToString().Trim().Length > 0) 
						{
							// Check if MSKK code exists in DB
							query = csDoesMSACODEMSKKExist;
							if (ReturnQueryValue(ConnectionString, query, tbl.Rows[i][csMSACODE].ToString()) < 1) 
							{
								// Does not exist
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 9, csMSACODE_MSG, Rule9_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							// Check if msaprc field is empty and if it is then fill it with correct value
							else if (tbl.Rows[i][csMSAPRC] != null && tbl.Rows[i][csMSAPRC].ToString().Trim().Length == 0) 
							{
								query = csGetMSAPRCValueBasedOnMSACODE.Replace("{DT}", "31/12/2004 12:00:00am");
								object retVal = ReturnQueryObject(ConnectionString, query, tbl.Rows[i][csMSACODE].ToString());
								if (retVal != null) 
								{
									tbl.Rows[i][csMSAPRC] = retVal;
								}
							}
						}
						if (tbl.Rows[i][csMSAPRC] != null && tbl.Rows[i][csMSAPRC].ToString().Trim().Length > 0) 
						{
							float f = Convert.ToSingle(tbl.Rows[i][csMSAPRC]);
							if (f < 0 || f > 100) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 17, csMSAPRC_MSG, Rule17_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
						}

						// MSCODE checks
						if (tbl.Rows[i][csMSCODE] != null && tbl.Rows[i][csMSCODE].ToString().Trim().Length > 0) 
						{
							// Check if MSKK code exists in DB
							query = csDoesMSCODEMSKKExist;
							if (ReturnQueryValue(ConnectionString, query, tbl.Rows[i][csMSCODE].ToString()) < 1) 
							{
								// Does not exist
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 9, csMSCODE_MSG, Rule9_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
							// Check if msprc field is empty and if it is then fill it with correct value
							else if (tbl.Rows[i][csMSPRC] != null && tbl.Rows[i][csMSPRC].ToString().Trim().Length == 0) 
							{
								query = csGetMSPRCValueBasedOnMSCODE.Replace("{DT}", "31/12/2004 12:00:00am");
								object retVal = ReturnQueryObject(ConnectionString, query, tbl.Rows[i][csMSCODE].ToString());
								if (retVal != null) 
								{
									tbl.Rows[i][csMSPRC] = retVal;
								}
							}
						}
						if (tbl.Rows[i][csMSPRC] != null && tbl.Rows[i][csMSPRC].ToString().Trim().Length > 0) 
						{
							float f = Convert.ToSingle(tbl.Rows[i][csMSPRC]);
							if (f < 0 || f > 100) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 17, csMSPRC_MSG, Rule17_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
						}
				
						// SMK checks
						if (tbl.Rows[i][csSMK] != null && tbl.Rows[i][csSMK].ToString().Trim().Length > 0) 
						{
							float f = Convert.ToSingle(tbl.Rows[i][csSMK]);
							if (f < 0 || f > 100) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 17, csSMK_MSG, Rule17_ErrMsg), PluginMessage.Message_Type.Error, i));
							}
						}
				
						// TOARTS checks
						if (tbl.Rows[i][csTOARTS] != null) 
						{
							if (tbl.Rows[i][csTOARTS].ToString().Trim().Length > 0) 
							{
								switch (tbl.Rows[i][csTOARTS].ToString()) 
								{
									case "0":
										break;
									case "1":
										break;
									default:
										AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csTOARTS_MSG, String.Format(Rule10_ErrMsg, "TOARTS", "TOARTS")), PluginMessage.Message_Type.Error, i));
										break;
								}
							}
							else 
							{
								switch (tbl.Rows[i][csACTYPE].ToString()) 
								{
									case "0":
									case "2":
									case "4":
									case "9":
										tbl.Rows[i][csTOARTS] = 0;
										break;
									default:
										tbl.Rows[i][csTOARTS] = 1;
										break;
								}
							}
						}
				
						// VATPERC checks
						if (tbl.Rows[i][csVATPERC] != null && tbl.Rows[i][csVATPERC].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csACTYPE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 3, csVATPERC_MSG, Rule3_ErrMsg), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// VATPERCA checks
						if (tbl.Rows[i][csVATPERCA] != null && tbl.Rows[i][csVATPERCA].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csACTYPE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 3, csVATPERCA_MSG, Rule3_ErrMsg), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
						/* ---------------------------------------- FIELD VALIDATION RULES ---------------------------------------- */

						/* ---------------------------------------- BUSINESS RULES AND CONTRAINTS ---------------------------------------- */
						// SCR : 04/04/2012. Check if the record we are processing has a child of any record of the same table. 
						// If yes then it there was no duplicate LCODE then check if there is any messages for this record and enter current record in wrong list.
						if (!foundDuplicate && (messages != null && messages.ContainsKey(i))) 
						{
							// find childs of this row and add it as a message
							DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", cmpCode, lcode, lcode));
							if (childRows != null) {
								for (int j = 0; j < childRows.Length; j++) 
								{
									int rowIndex = tbl.Rows.IndexOf(childRows[j]);
									AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
								}
							}
						}
						/* ---------------------------------------- BUSINESS RULES AND CONTRAINTS ---------------------------------------- */
					}
				}
				// Some error has occurred. 
				// We should inform caller about the error. 
				catch {
					AddMessage(ref messages, i, new PluginMessage(ErrorOccurredMsg, PluginMessage.Message_Type.Error, i));
					if (!foundDuplicate && cmpCode.Trim().Length > 0) 
					{
						// find childs of this row and add it as a message
						DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", cmpCode, lcode.Replace("'", "''"), lcode.Replace("'", "''")));
						if (childRows != null) {
							for (int j = 0; j < childRows.Length; j++) 
							{
								int rowIndex = tbl.Rows.IndexOf(childRows[j]);
								AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
							}
						}
					}
				}

			}

			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				foundDuplicate = false;
				cmpCode = tbl.Rows[i][csCMPCODE].ToString();
				lcode = tbl.Rows[i][csLCODE].ToString();
				try 
				{
					if (messages == null || !messages.ContainsKey(i)) 
					{
						string lvat = tbl.Rows[i][csLVAT].ToString();
						string lvea = tbl.Rows[i][csLVEA].ToString();

						if (lvat.Trim().Length > 0) 
						{
							int foundIndex = GetTheAssociatedAcct(csACCT, cmpCode, lvat, i);
							if (foundIndex == -2) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 13, csLVAT_MSG, String.Format(Rule13_ErrMsg, "LVAT")), PluginMessage.Message_Type.Error, i));
							}
							else if (foundIndex == -1) 
							{
								query = csIsTRNAcctForCMPCODE.Replace("{TABLE}", csACCT);
								if (ReturnQueryValue(dbConnectionStr, query, cmpCode, lvat) != 1) 
								{
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 21, csLVAT_MSG, String.Format(Rule21_ErrMsg, "LVAT")), PluginMessage.Message_Type.Error, i));
								}
							}
							else if (foundIndex >= 0) 
							{
								if (tbl.Rows[foundIndex][csISTRN].ToString() != "1") 
								{
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 21, csLVAT_MSG, String.Format(Rule21_ErrMsg, "LVAT")), PluginMessage.Message_Type.Error, i));
								}
							}
						}

						if (lvea.Trim().Length > 0) 
						{
							int foundIndex = GetTheAssociatedAcct(csACCT, cmpCode, lvea, i);
							if (foundIndex == -2) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 13, csLVEA_MSG, String.Format(Rule13_ErrMsg, "LVEA")), PluginMessage.Message_Type.Error, i));
							}
							else if (foundIndex == -1) 
							{
								query = csIsTRNAcctForCMPCODE.Replace("{TABLE}", csACCT);
								if (ReturnQueryValue(dbConnectionStr, query, cmpCode, lvea) != 1) 
								{
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 21, csLVEA_MSG, String.Format(Rule21_ErrMsg, "LVEA")), PluginMessage.Message_Type.Error, i));
								}
							}
							else if (foundIndex >= 0) 
							{
								if (tbl.Rows[foundIndex][csISTRN].ToString() != "1") 
								{
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 21, csLVEA_MSG, String.Format(Rule21_ErrMsg, "LVEA")), PluginMessage.Message_Type.Error, i));
								}
							}
						}

						// Check for duplicate accts in Import file future rows and in DB as well
						if (AreThereDuplicateAccts(csACCT, cmpCode, lcode, i)) 
						{
							AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 14, csLCODE_MSG, Rule14_ErrMsg), PluginMessage.Message_Type.Error, i));
						}
						// Check if Account has the appropriate (parent) account in the Acct data
						else if (IsThereAHigherLevelAcct(csACCT, cmpCode, lcode, i, delimiter) == false) 
						{
							AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 12, csLCODE_MSG, Rule12_ErrMsg), PluginMessage.Message_Type.Error, i));
						}
						// Check if it is kinoumeno, then there cannot be lower accts. This prevents inserting lower accts, because we cannot add Money to kinoumeno accts
						else if (tbl.Rows[i][csISTRN].ToString() == "1" && IsThereALowerLevelAcct(logistPlanType, csACCT, cmpCode, lcode, i, delimiter) == true) 
						{
							AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 15, csLCODE_MSG, Rule15_ErrMsg), PluginMessage.Message_Type.Error, i));
						}


						// Check if the parent acct of the account we are checking if row has any error messages and if is already processed for errors. 
						// If yes, then insert a mesage for error that this record can not be inserted in DB because of an error in parent record.
						if (!foundDuplicate && (messages != null && messages.ContainsKey(i))) 
						{
							// find childs of this row and add it as a message
							DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", 
								cmpCode, lcode, lcode));
							if (childRows != null) {
								for (int j = 0; j < childRows.Length; j++) 
								{
									int rowIndex = tbl.Rows.IndexOf(childRows[j]);
									AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
								}
							}
						}
					}
				}
				// Some error has occured. 
				// We should inform caller about the error. 
				catch 
				{
					AddMessage(ref messages, i, new PluginMessage(ErrorOccurredMsg, PluginMessage.Message_Type.Error, i));
					if (!foundDuplicate && cmpCode.Trim().Length > 0) 
					{
						// find childs of this row and add it as a message
						DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", 
							cmpCode, lcode.Replace("'", "''"), lcode.Replace("'", "''")));
						if (childRows != null) {
							for (int j = 0; j < childRows.Length; j++) 
							{
								int rowIndex = tbl.Rows.IndexOf(childRows[j]);
								AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, lcode), PluginMessage.Message_Type.Error, rowIndex));	
							}
						}
					}
				}
			}
		}
		
		private void CheckLogistAnalyticAcctDataFormat(DataTable tbl, ref SortedList messageList) 
		{
			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				// isActive
				if (tbl.Rows[i][csISACTIVE] != null && tbl.Rows[i][csISACTIVE].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt32(tbl.Rows[i][csISACTIVE]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csISACTIVE_MSG), PluginMessage.Message_Type.Error, i));
					}
				}

				// isTrn
				if (tbl.Rows[i][csISTRN] != null && tbl.Rows[i][csISTRN].ToString().Trim().Length > 0) {
					try {
						Convert.ToInt16(tbl.Rows[i][csISTRN]); 
					} catch {
						AddMessage(ref messages, i, 
							new PluginMessage(String.Format(InvalidTypeErrMsg, csISTRN_MSG), PluginMessage.Message_Type.Error, i));
					}
				}

			}
		}

		private void CheckLogistAnalyticAcctValidityRules(DataTable tbl, ref SortedList messageList) 
		{
			bool foundDuplicate = false;
			string query = null;

			char delimiter = '\0';
			for (int i = 0; i < logistAnalyticPlanType.Length; i++) 
			{
				if (Char.ToUpper(logistAnalyticPlanType[i]) != 'X') 
				{
					delimiter = logistAnalyticPlanType[i];
					break;
				}
			}

			string cmpCode = null;
			string lcode = null;
			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				foundDuplicate = false;

				cmpCode = tbl.Rows[i][csCMPCODE].ToString();
				lcode = tbl.Rows[i][csLCODE].ToString();
				
				try {

					// Only apply validation if there is no error messages so far for the current record in loop.
					if (messages == null || messages != null && !messages.ContainsKey(i)) 
					{
						/* ---------------------------------------- FIELD VALIDATION RULES ---------------------------------------- */

						// LCODE checks
						if (lcode.Trim().Length > 0) 
						{
							// Check if LCODE has the format as described in Logistplan Type
							if (IsGivenLogistPlanAppropriate(logistAnalyticPlanType, lcode, delimiter) == false) 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 8, csLCODE_MSG, Rule8_AnalyticPlan_ErrMsg), PluginMessage.Message_Type.Error, i));
							}

							// SCR : 05/03/2012
							// Check a character of '9' should be inserted at the start of the 1st lvl parent account of analytic plan.
							else if (lcode[0] != '9') 
							{
								AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 19, csLCODE_MSG, Rule19_ErrMsg), PluginMessage.Message_Type.Error, i));
							}

							// SCR : 28/09/2010
							// Check if LCODE already exists in STD DB. If yes then NOT insert that row.
							else 
							{
								query = csDoesLCODEExistForCMPCODEQuery.Replace("{TABLE}", csACCTAL);
								if (ReturnQueryValue(dbConnectionStr, query, cmpCode, lcode) > 0) 
								{
									foundDuplicate = true;
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 0, csLCODE_MSG, Rule0_ErrMsg), PluginMessage.Message_Type.Error, i));
								}
							}
						}

						// ISACTIVE checks
						if (tbl.Rows[i][csISACTIVE] != null && tbl.Rows[i][csISACTIVE].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csISACTIVE].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csISACTIVE_MSG, String.Format(Rule10_ErrMsg, "ISACTIVE", "ISACTIVE")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}
				
						// ISTRN checks
						if (tbl.Rows[i][csISTRN] != null && tbl.Rows[i][csISTRN].ToString().Trim().Length > 0) 
						{
							switch (tbl.Rows[i][csISTRN].ToString()) 
							{
								case "0":
									break;
								case "1":
									break;
								default:
									AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 10, csISTRN_MSG, String.Format(Rule10_ErrMsg, "ISTRN", "ISTRN")), PluginMessage.Message_Type.Error, i));
									break;
							}
						}

						/* ---------------------------------------- FIELD VALIDATION RULES ---------------------------------------- */

						/* ---------------------------------------- BUSINESS RULES AND CONTRAINTS ---------------------------------------- */
						// SCR : 04/04/2012. Check if the record we are processing has a child of any record of the same table. 
						// If yes then it there was no duplicate LCODE then check if there is any messages for this record and enter current record in wrong list.
						if (!foundDuplicate && (messages != null && messages.ContainsKey(i))) 
						{
							// find childs of this row and add it as a message
							DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", cmpCode, lcode, lcode));
							if (childRows != null) {
								for (int j = 0; j < childRows.Length; j++) 
								{
									int rowIndex = tbl.Rows.IndexOf(childRows[j]);
									AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
								}
							}
						}
						/* ---------------------------------------- BUSINESS RULES AND CONTRAINTS ---------------------------------------- */
					}
				}
				// Some error has occurred. 
				// We should inform caller about the error. 
				catch {
					AddMessage(ref messages, i, new PluginMessage(ErrorOccurredMsg, PluginMessage.Message_Type.Error, i));
					if (!foundDuplicate && cmpCode.Trim().Length > 0) 
					{
						// find childs of this row and add it as a message
						DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", cmpCode, lcode.Replace("'", "''"), lcode.Replace("'", "''")));
						if (childRows != null) {
							for (int j = 0; j < childRows.Length; j++) 
							{
								int rowIndex = tbl.Rows.IndexOf(childRows[j]);
								AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
							}
						}
					}
				}

			}

			for (int i = 0; i < tbl.Rows.Count; i++) 
			{
				foundDuplicate = false;
				lcode = tbl.Rows[i][csLCODE].ToString();
				cmpCode = tbl.Rows[i][csCMPCODE].ToString();
				try 
				{
					if (messages == null || !messages.ContainsKey(i)) 
					{
						// Check for duplicate accts in Import file future rows and in DB as well
						if (AreThereDuplicateAccts(csACCTAL, cmpCode, lcode, i)) 
						{
							AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 14, csLCODE_MSG, Rule14_ErrMsg), PluginMessage.Message_Type.Error, i));
						}
						// Check if Account has the appropriate (parent) account in the Acct data
						else if (IsThereAHigherLevelAcct(csACCTAL, cmpCode, lcode, i, delimiter) == false) 
						{
							AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 12, csLCODE_MSG, Rule12_ErrMsg), PluginMessage.Message_Type.Error, i));
						}
						// Check if it is kinoumeno, then there cannot be lower accts. This prevents inserting lower accts, because we cannot add Money to kinoumeno accts
						else if (tbl.Rows[i][csISTRN].ToString() == "1" && IsThereALowerLevelAcct(logistAnalyticPlanType, csACCTAL, cmpCode, lcode, i, delimiter) == true) 
						{
							AddMessage(ref messages, i, new PluginMessage(String.Format(RuleFldErrMsg, 15, csLCODE_MSG, Rule15_ErrMsg), PluginMessage.Message_Type.Error, i));
						}

						// Check if the parent acct of the account we are checking if row has any error messages and if is already processed for errors. 
						// If yes, then insert a mesage for error that this record can not be inserted in DB because of an error in parent record.
						if (!foundDuplicate && (messages != null && messages.ContainsKey(i))) 
						{
							// find childs of this row and add it as a message
							DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", 
								cmpCode, lcode, lcode));
							if (childRows != null) {
								for (int j = 0; j < childRows.Length; j++) 
								{
									int rowIndex = tbl.Rows.IndexOf(childRows[j]);
									AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
								}
							}
						}
					}
				}
				// Some error has occured. 
				// We should inform caller about the error. 
				catch {
					AddMessage(ref messages, i, new PluginMessage(ErrorOccurredMsg, PluginMessage.Message_Type.Error, i));
					if (!foundDuplicate && cmpCode.Trim().Length > 0) 
					{
						// find childs of this row and add it as a message
						DataRow[] childRows = tbl.Select(String.Format("cmpcode = {0} and lcode <> '{1}' and lcode like '{2}%'", 
							cmpCode, lcode.Replace("'", "''"), lcode.Replace("'", "''")));
						if (childRows != null) {
							for (int j = 0; j < childRows.Length; j++) 
							{
								int rowIndex = tbl.Rows.IndexOf(childRows[j]);
								AddMessage(ref messages, rowIndex, new PluginMessage(String.Format(InvalidParentAcctErrMsg, tbl.Rows[i][csLCODE].ToString()), PluginMessage.Message_Type.Error, rowIndex));	
							}
						}
					}
				}
			}
		}
		#endregion 

		#region Database helper methods
		/// <summary>
		/// Adds the given values as positional parameters to the command.
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="parameters"></param>
		private void AddQueryParameters(OleDbCommand cmd, object[] parameters) 
		{
			if (parameters != null) 
			{
				foreach (object parameter in parameters) 
				{
					cmd.Parameters.AddWithValue("?", parameter);
				}
			}
		}

		/// <summary>
		/// This method returns an object regardless of whether its null or not (return db null).
		/// </summary>
		/// <param name="connectionStr"></param>
		/// <param name="query"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		private object ReturnQueryObject(string connectionStr, string query, params object[] parameters) 
		{
			OleDbConnection cn = null;
			OleDbCommand cmd = null;

			object retVal = null;
			try {
				cn = new OleDbConnection(connectionStr);
				cmd = new OleDbCommand(query, cn);
				AddQueryParameters(cmd, parameters);

				cn.Open();

				retVal = cmd.ExecuteScalar();

				if (retVal == System.DBNull.Value) {
					retVal = null;
				}
			}
			catch (OleDbException oleDbEx) {
				throw new PluginException(FailedToExecDBQueryErrorMsg, oleDbEx);
			}
			catch (System.Exception sysEx) {
				throw new PluginException(FailedToExecDBQueryErrorMsg, sysEx);
			}
			// always close db connection
			finally {
				cn.Close();
			}
			return retVal;
		}
		private int ReturnQueryValue(string connectionStr, string query, params object[] parameters) 
		{
			OleDbConnection cn = null;
			OleDbCommand cmd = null;

			int retVal = -1;
			try {
				cn = new OleDbConnection(connectionStr);
				cmd = new OleDbCommand(query, cn);
				AddQueryParameters(cmd, parameters);

				cn.Open();

				retVal = (int)cmd.ExecuteScalar();
			}
			catch (OleDbException oleDbEx) {
				throw new PluginException(FailedToExecDBQueryErrorMsg, oleDbEx);
			}
			catch (System.Exception sysEx) {
				throw new PluginException(FailedToExecDBQueryErrorMsg, sysEx);
			}
			// always close db connection
			finally {
				cn.Close();
			}
			return retVal;
		}
		/// <summary>
		/// This method checks whether any acct associted with our acct (which means that it is within the import table or in the DB)
		/// </summary>
		/// <param name="dbTbl"></param>
		/// <param name="cmpCode"></param>
		/// <param name="associatedAcct"></param>
		/// <param name="currentRowIndex"></param>
		/// <returns></returns>
		private int GetTheAssociatedAcct(string dbTbl, string cmpCode, string associatedAcct, int currentRowIndex) 
		{
			int retVal = -2;
			DataTable imprtTbl = data.Tables[0];
			// First find it in proposed DB table.
			for (int i = 0; i < imprtTbl.Rows.Count; i++) 
			{
				// Only apply validation if there is no error messages so far for the current record in loop.
				if (messages == null || !messages.ContainsKey(i)) 
				{
					if (i != currentRowIndex && imprtTbl.Rows[i][csCMPCODE].ToString() == cmpCode) 
					{
						if (imprtTbl.Rows[i][csLCODE].ToString() == associatedAcct) 
						{
							retVal = i;
							break;
						}
					}
				}
			}
			// Found any ?
			if (retVal < 0) 
			{
				// Query the DB to check if record exists or not
				string query = csDoesLCODEExistForCMPCODEQuery.Replace("{TABLE}", dbTbl);
				if (ReturnQueryValue(dbConnectionStr, query, cmpCode, associatedAcct) > 0) 
				{
					retVal = -1;
				}
			}
			return retVal;
		}

		/// <summary>
		/// This method checks if account exists in the proposed data and if yes it returns true.
		/// If not, it query the db to check if acct already exist in DB.
		/// </summary>
		/// <param name="dbTbl"></param>
		/// <param name="cmpCode"></param>
		/// <param name="currentAcct"></param>
		/// <param name="currentRowIndex"></param>
		/// <returns></returns>
		private bool AreThereDuplicateAccts(string dbTbl, string cmpCode, string currentAcct, int currentRowIndex) 
		{
			bool retVal = false;
			DataTable imprtTbl = data.Tables[0];
			// First find it in proposed DB table.
			for (int i = 0; i < imprtTbl.Rows.Count; i++) 
			{
				// Only apply validation if there is no error messages so far for the current record in loop.
				if (messages == null || !messages.ContainsKey(i)) 
				{
					if (i != currentRowIndex && imprtTbl.Rows[i][csCMPCODE].ToString() == cmpCode) 
					{
						if (imprtTbl.Rows[i][csLCODE].ToString() == currentAcct) 
						{
							retVal = true;
							break;
						}
					}
				}
			}
			// Found any ?
			if (!retVal) 
			{
				// Query the DB to check if record exists or not
				string query = csDoesLCODEExistForCMPCODEQuery.Replace("{TABLE}", dbTbl);
				if (ReturnQueryValue(dbConnectionStr, query, cmpCode, currentAcct) > 0) 
				{
					retVal = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// This method checks if there is a parent acct for the acct we are checking.
		/// </summary>
		/// <param name="dbTbl"></param>
		/// <param name="cmpCode"></param>
		/// <param name="currentAcct"></param>
		/// <param name="currentRowIndex"></param>
		/// <param name="delim"></param>
		/// <returns></returns>
		private bool IsThereAHigherLevelAcct(string dbTbl, string cmpCode, string currentAcct, int currentRowIndex, char delim) 
		{
			bool retVal = false;
			int delimPos = -1;
			string theAcct = currentAcct;

			string query = null;
			DataTable imprtTbl = data.Tables[0];
			// SCR : 28/01/2011. Check if acct we are checking is simple 1 char acct.
			delimPos = currentAcct.LastIndexOf(delim);
			if (delimPos < 0) 
			{
				retVal = true;
			}
			else 
			{
				do 
				{
					delimPos = theAcct.LastIndexOf(delim);
					if (delimPos > -1) 
					{
						theAcct = theAcct.Substring(0, delimPos);
					}

					// First find it in proposed DB table.
					for (int i = 0; i < imprtTbl.Rows.Count; i++) 
					{
						// Only apply validation if there is no error messages so far for the current record in loop.
						if (messages == null || !messages.ContainsKey(i)) 
						{
							if (i != currentRowIndex && imprtTbl.Rows[i][csCMPCODE].ToString() == cmpCode) 
							{
								if (imprtTbl.Rows[i][csLCODE].ToString() == theAcct) 
								{
									retVal = true;
									break;
								}
							}
						}
					}
					// Found any ?
					if (!retVal) 
					{
						// Query the DB to check if record exists or not
						query = csDoesLCODEExistForCMPCODEQuery.Replace("{TABLE}", dbTbl);
						if (ReturnQueryValue(dbConnectionStr, query, cmpCode, theAcct) > 0) 
						{
							retVal = true;
						}
					}
				} while (retVal && delimPos > -1);
			}
			return retVal;
		}

		/// <summary>
		/// This method checks if there is a child - kapoios allos logariasmos poy xrhsimopoiei aytos ws pateras.
		/// </summary>
		/// <param name="planType"></param>
		/// <param name="dbTbl"></param>
		/// <param name="cmpCode"></param>
		/// <param name="currentAcct"></param>
		/// <param name="currentRowIndex"></param>
		/// <param name="delim"></param>
		/// <returns></returns>
		private bool IsThereALowerLevelAcct(string planType, string dbTbl, string cmpCode, string currentAcct, int currentRowIndex, char delim) 
		{
			bool retVal = false;
			DataTable imprtTbl = data.Tables[0];
			if (currentAcct.Length < planType.Length) 
			{
				// acct passed is 1 char - x.x.x.x - keli - sceiazomai 1 char akoma 
				// The delimiter is the last chr of the acct passed.
				int tempIdx = currentAcct.Length;
				string tempAcct = planType;
				// SCR : 11/10/2010. If next character after the last char of the current logistplan acct is not the defined delimiter, then it's a problem.
				int nextDelimIdx = planType.IndexOf(delim, tempIdx + 1);
				if (nextDelimIdx > -1) 
				{
					tempAcct = planType.Substring(0, nextDelimIdx);
				}
				
				string imprtTblAcct = null;

				// First find it in proposed DB table.
				for (int i = 0; i < imprtTbl.Rows.Count; i++) 
				{
					// Only apply validation if there is no error messages so far for the current record in loop.
					if (messages == null || !messages.ContainsKey(i)) 
					{
						imprtTblAcct = imprtTbl.Rows[i][csLCODE].ToString();
						if (i != currentRowIndex && imprtTbl.Rows[i][csCMPCODE].ToString() == cmpCode) 
						{
							/* SCR : 10/03/2012. Check if imprtTblAcct start with the same 1st lvl chars as the current acct and also 
							 * checks if imprtTblAcct is formed appropriately to the delimiter position of plan (1 char long for 1 lvl acct). If not acct 
							 * found is not considered as a valid lower lvl account for the current account.
							 * E.g. 
							 * If xx.x.x.x.x then:
							 * 1) xx.x21.x.x.x is not valid as an appropriate account (because of xx.x21 structure is not valid - the delimiter is at E2 char and must be at E3 and E5)
							 * 2) xx.x.x-1.x.x is not valid as an appropriate account (because of x... structure is not valid - the delimiter is at E3 and E5 and must be at E4)
							 * Anyway the above sample accts will not appear because of the logistics plan consistency check.
							 */
							if (imprtTblAcct.StartsWith(currentAcct) == true && IsGivenLogistPlanAppropriate(tempAcct, imprtTblAcct, delim) == true) 
							{
								retVal = true;
								break;
							}
						}
					}
				}
				// Found any ?
				if (!retVal) 
				{
					string query = csIsThereSameLCODEPlanTypeInDB.Replace("{TABLE}", dbTbl);
					query = query.Replace("{LEN}", tempAcct.Length.ToString());
					// Query the DB to check if there is any acct formed left-to-right in (tempAcct.Length) position
					if (ReturnQueryValue(dbConnectionStr, query, cmpCode, currentAcct) > 0) 
					{
						// db acct structure is similar as the planType, neverthless db may contain more 1st lvl acct than the planType
						// here imprtTblAcct can only be 1st lvl acct - because of the checks happening above
						retVal = true;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// This method checks if the planToCheck is in the format described in planType.
		/// </summary>
		/// <param name="planType"></param>
		/// <param name="logistPlanToCheck"></param>
		/// <param name="delim"></param>
		/// <returns></returns>
		private bool IsGivenLogistPlanAppropriate(string planType, string logistPlanToCheck, char delim) 
		{
                        bool retVal = false;
                        string numPatt = "[0-9]";
                        if (logistPlanToCheck.Length <= planType.Length) {
                            // position of the delimiter in string string of logistPlanToCheck
                            int lastAcctDelimPos = -1;
                            // Locates the first delimiter in planType at or beyond the length of logistPlanToCheck
                            while (lastAcctDelimPos < logistPlanToCheck.Length) {
                                // try to locate another delim in the planType
                                lastAcctDelimPos = planType.IndexOf(delim, lastAcctDelimPos + 1);
                                if (lastAcctDelimPos < 0) {
                                    break;
                                }
                            }
                            string tempAcctPlanType = null;
                            // if not found - use the whole planType as the pattern
                            if (lastAcctDelimPos < 0) {
                                tempAcctPlanType = planType.ToUpper();
                            } else {
                                tempAcctPlanType = planType.Substring(0, lastAcctDelimPos).ToUpper();
                            }
                            string regexp2 = "^";
                            for (int i = 0; i < tempAcctPlanType.Length; i++) {
                                if ((tempAcctPlanType[i] == 'X') || (935 == tempAcctPlanType[i])) {
                                    regexp2 = regexp2 + numPatt;
                                } else {
                                    regexp2 = string.Format("{0}[{1}]", regexp2, tempAcctPlanType[i].ToString());
                                }
                            }
                            // SCR 10/02/2012 : Added the check below to avoid false reports
                            retVal = Regex.IsMatch(logistPlanToCheck, regexp2 + "$", RegexOptions.IgnoreCase);
                        }
                        return retVal;
                    }

		/// <summary>
		/// This method checks if the given ascode and cmpcode exists in the asset DB-table.
		/// </summary>
		/// <param name="assetCode"></param>
		/// <param name="cmpCode"></param>
		/// <returns></returns>
		private bool IsAssetCodeForCmpInDBQuery(string assetCode, string cmpCode) 
		{
			int retVal = -1;

			try 
			{
				string query = csIsAssetCodeForCmpInDBQuery;

				retVal =ReturnQueryValue(dbConnectionStr, query, assetCode, cmpCode);
			} 
			catch {}
			if (retVal == 1)
			{
				return true;}
			else
			{
				return false;
			}
		}
		#endregion

		#region Methods used for CMP and CUST templates
		/// <summary>
		/// This method checks AFM values in the import table against AFM values in the DB table (cust).
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="colAFMName"></param>
		/// <param name="colCUSTIDName"></param>
		/// <param name="messageList"></param>
		/// <param name="dbTbl"></param>
		private void ChkDuplValidAFMsBetweenTables(DataTable tbl, string colAFMName, string colCUSTIDName, ref SortedList messageList, DataTable dbTbl) 
		{
			ChkDuplAFMsUsingDataTable(tbl, colAFMName, colCUSTIDName, ref messageList, dbTbl);
		}
		
		/// <summary>
		/// Checks afm's of the import table against the afm's of the db table and assigns custids.
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="colAFMName"></param>
		/// <param name="colCUSTIDName"></param>
		/// <param name="messageList"></param>
		/// <param name="dbTbl"></param>
		private void ChkDuplAFMsUsingDataTable(DataTable tbl, string colAFMName, string colCUSTIDName, ref SortedList messageList, DataTable dbTbl) 
		{
			bool found = false;
			int lastUsedCUSTID = -1;
			try 
			{
				for (int i = 0; i < tbl.Rows.Count; i++) 
				{
					// NOTE : Don't check any records in import file which contain 0 afm
					if (Convert.ToInt32(tbl.Rows[i][colAFMName]) > 0) 
					{
						// Only apply validation if there is no error messages so far for the current record in loop.
						if (messageList == null || (messageList != null && !messageList.ContainsKey(i))) 
						{
							found = false;
							for (int j = 0; j < dbTbl.Rows.Count; j++) 
							{
								if (Convert.ToInt32(tbl.Rows[i][colAFMName]) == Convert.ToInt32(dbTbl.Rows[j][colAFMName])) 
								{
									AddMessage(ref messageList, i, new PluginMessage(DuplicateAFMBetweenTablesMsg, PluginMessage.Message_Type.Error, i));
									found = true;
									break;
								}
							}
							if (!found) 
							{
								// set CUSTID
								if (lastUsedCUSTID == -1) 
								{
									lastUsedCUSTID = DetermineNewCUSTID(dbConnectionStr, dbTbl, csDetermineCUSTIDSQLQuery);
								}
								else 
								{
									lastUsedCUSTID++;
								}
								// SCR : 09/09/2010
								// finally set last used custid
								tbl.Rows[i][colCUSTIDName] = lastUsedCUSTID;
							}
						}
					}
					else 
					{
						// set CUSTID to all the other records as well (not to be considered)
						if (lastUsedCUSTID == -1) 
						{
							lastUsedCUSTID = DetermineNewCUSTID(dbConnectionStr, dbTbl, csDetermineCUSTIDSQLQuery);
						}
						else 
						{
							lastUsedCUSTID++;
						}
						// SCR : 09/09/2010
						// finally set last used custid
						tbl.Rows[i][colCUSTIDName] = lastUsedCUSTID;
					}
					tbl.AcceptChanges();
				}
			} 
			catch (System.Exception sysEx) 
			{
				throw new PluginException(ErrorOccurredMsg, sysEx);
			}
		}
		
		/// <summary>
		/// Determines a new custid for the customer table from the counter table.
		/// </summary>
		/// <param name="connectionStr"></param>
		/// <returns></returns>
		private int DetermineNewCUSTID(string connectionStr, DataTable dbTbl, string query) 
		{
			OleDbConnection cn = null;
			OleDbCommand cmd = null;

			int retVal = -1;
			try {
				cn = new OleDbConnection(connectionStr);
				cmd = new OleDbCommand(query, cn);

				cn.Open();

				retVal = (int)cmd.ExecuteScalar();
			}
			catch (OleDbException oleDbEx) {
				throw new PluginException(FailedToRetrieveCUSTIDErrorMsg, oleDbEx);
			}
			catch (System.Exception sysEx) {
				throw new PluginException(FailedToRetrieveCUSTIDErrorMsg, sysEx);
			}
			// always close db connection
			finally {
				cn.Close();
			}
			return retVal;
		}

		private DataTable RetrieveDBTable(string connectionStr, string tableName, string query) 
		{
			DataSet ds = null;
			DataTable dtable = null;
			OleDbConnection oledbConn = null;
			OleDbDataAdapter oledbAdapter = null;
			try {
				oledbConn = new OleDbConnection(connectionStr);
				oledbAdapter = new OleDbDataAdapter(query, oledbConn);
				ds = new DataSet();
				oledbAdapter.Fill(ds);
				dtable = ds.Tables[0];
			}
			catch (OleDbException oleDbEx) {
				throw new PluginException(FailedToRetrieveDBTableErrorMsg, oleDbEx);
			}
			catch (System.Exception sysEx) {
				throw new PluginException(FailedToRetrieveDBTableErrorMsg, sysEx);
			}
			return dtable;
		}
		
		/// <summary>
		/// Checks data in afm-column in import table and adds an error message for any duplicate afm
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="colName"></param>
		/// <param name="messageList"></param>
		private void ChkDuplValidAFMsInGivenTable(DataTable tbl, string colName, ref SortedList messageList) 
		{
			try 
			{
				for (int i = 0; i < tbl.Rows.Count; i++) 
				{
					if (Convert.ToInt32(tbl.Rows[i][colName]) > 0) 
					{
						for (int j = i + 1; j < tbl.Rows.Count; j++) 
						{
							if (Convert.ToInt32(tbl.Rows[j][colName]) == Convert.ToInt32(tbl.Rows[i][colName])) 
							{
								AddMessage(ref messageList, j, 
									new PluginMessage(DuplicateAFMInGivenTableMsg, PluginMessage.Message_Type.Error, j));
							}
						}
					}
				}
			} 
			catch (System.Exception sysEx) 
			{
				throw new PluginException(ErrorOccurredMsg, sysEx);
			}
		}
		
		/// <summary>
		/// Checks data in afm-column in import table and set any invalid afm to zero.
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="colName"></param>
		/// <param name="messages"></param>
		private void CheckAndReplaceInvalidAFMs(DataTable tbl, string colName, ref SortedList messages) 
		{
			string tempAFM = null;
			int intAFM = 0;
			try 
			{
				for (int i = 0; i < tbl.Rows.Count; i++) 
				{
					if (tbl.Rows[i][colName] == DBNull.Value || tbl.Rows[i][colName].ToString() == "") 
					{
						tbl.Rows[i][colName] = 0;
						AddMessage(ref messages, i, new PluginMessage(ChangedNullOrEmptyAFMToZeroMsg, PluginMessage.Message_Type.Warning, i));
					}
					else 
					{
						tempAFM = tbl.Rows[i][colName].ToString().Trim();
						try 
						{
							intAFM = Convert.ToInt32(tempAFM);
							if (intAFM == 0) 
							{
								// last check
								tbl.Rows[i][colName] = 0;
								AddMessage(ref messages, i, new PluginMessage(FoundZeroAFMMsg, PluginMessage.Message_Type.Info, i));
							}
							else 
							{
								// SCR : 09/09/2010
								// Check length of tempAFM. if less then 9 then prepend 0s until afm length is 9
								if (tempAFM.Length < 9) 
								{
									tempAFM = tempAFM.PadLeft(9, '0');
								}
								// we have got a valid integer - but is it a valid afm ?
								if (!IsValidAFM(tempAFM)) 
								{
									tbl.Rows[i][colName] = 0;
									AddMessage(ref messages, i, new PluginMessage(ChangedInvalidAFMToZeroMsg, PluginMessage.Message_Type.Warning, i));
								}
								else 
								{
									tbl.Rows[i][colName] = intAFM;
								}
							}
						} 
						catch 
						{
							// change it to 0, invalid afm
							tbl.Rows[i][colName] = 0;
							AddMessage(ref messages, i, new PluginMessage(ChangedInvalidAFMToZeroMsg, PluginMessage.Message_Type.Warning, i));
						}
					}
				}
				tbl.AcceptChanges();
			} 
			catch (System.Exception sysEx) 
			{
				throw new PluginException(ErrorOccurredMsg, sysEx);
			}
		}
		#endregion 

		#region Common methods for data format and business rule validation
		/// <summary>
		/// Adds a message to messages collection. messages is a sorted array list. the key is the imported data row where the message is concerned to.
		/// a row my recieve more than one validation messages. So a message value is an array list with PluginManager.PluginMessage values.
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="rowNum"></param>
		/// <param name="msg"></param>
		private void AddMessage(ref SortedList messages, int rowNum, PluginMessage msg) 
		{
			ArrayList funcVals = null;
			int idx = -1;
			if (messages == null) 
			{
				messages = new SortedList();
			}
			idx = messages.IndexOfKey(rowNum);
			if (idx >= 0) 
			{
				funcVals = (ArrayList)messages.GetByIndex(idx);
				funcVals.Add(msg);
				
				messages.SetByIndex(idx, funcVals);
			}
			else 
			{
				funcVals = new ArrayList();
				funcVals.Add(msg);
				
				messages.Add(rowNum, funcVals);
			}
		}
		/// <summary>
		/// This method converts the object passed into double, return the double value or zero.
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public  double CDbl(object o) 
		{
			try 
			{
				if (o != null) 
				{
					if (o != System.DBNull.Value) 
					{
						return System.Convert.ToDouble(o);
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
		/// <summary>
		/// This method checks if the string suplied is a valid afm based on Greek Afm rules
		/// </summary>
		/// <param name="AFMString"></param>
		/// <returns></returns>
		public  bool IsValidAFM(string AFMString) 
		{
			//if the string is empty return true
			if (AFMString==null || AFMString=="") 
			{
				return true;
			}
			bool valid=false;
			const string VarValid = "0123456789";
			string pos = AFMString.Substring(0,1);
			double rtn = CDbl(pos.IndexOf(VarValid,0));
			double Remainder;
			double Check = 0;
			int j = 0;
			int i = 0;
			if (AFMString != "" & rtn != 0) 
			{
				if (AFMString.Length != 9) 
				{
					return valid;
				}
				rtn = CDbl(AFMString.IndexOfAny("^0123456789".ToCharArray(),0));
				for(j=8;j>=1;j--) 
				{ 
					Check = Check + Math.Pow(2, j)* CDbl(AFMString.Substring(i,1));
					i++;
				}
				Remainder = Check % 11;
				if (Remainder==10) 
				{
					Remainder = 0;
				}
				if (Remainder == CDbl(AFMString.Substring(8,1))) 
				{
					return true;
				}
			}
			return valid;
		}
		#endregion
		#endregion
	}
}
