/*
 * Builds a value-to-value (list of values) mapping for one source field. It reads the field's
 * distinct values from the project's dataset file into tvMapSource. Those values are then moved,
 * by hand or by auto-matching, under the top-level nodes of tvMap. The result is written as a
 * c_LOV mapping file and registered in the current project. The shared selection collection
 * selectedLOVSourceNodes is keyed by an int position and holds tvMapSource nodes; it links the
 * locator, zoom, selection, move and matching methods. The LOV_* fields carry the session's table
 * and field names from the start of a mapping until CleanUpLOVRelatedStructures resets them after
 * a successful save.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using DBImport.Classes;
using DBImport.Controls;
using DBImport.Data.Csharp;
using DBImport.Data.VB;
using System.Collections.Generic;
using StringUtil = DBImport.Classes.StringUtil;


namespace DBImport.Controls
{
    /// <summary>
    /// Summary description for uc_map2template.
    /// </summary>
    public partial class uc_map2template : DBImport.Controls.uc_Base
    {

        #region Private funtions to deal with mapping for multiple fields

        // Carrega valores únicos do arquivo fonte em tvMapSource
        private void LoadSourceValues4LOV()
        {
            // Any failure is reported in one error box and leaves tvMapSource with whatever nodes
            // were added so far. Failures include a missing or unreadable dataset file and a
            // dataset without tables, where Tables[0] throws.
            try
            {
                Refresh();
                // cria o caminho completo do arquivo .tpf gerado a partir da pesquisa pelo usuário, onde o campo de origem está contido
                string finalSourceFile = Form1.CurrentProject.projectFolder;
                // The path is the project folder, a backslash, the source table label, a dot and
                // the dataset extension. For example, folder C:\proj and table Orders give
                // C:\proj\Orders.<extension>.
                finalSourceFile = finalSourceFile + "\\" + lbScr_table.Text + "." + Form1.datasetFileExtension;

                //le o arquivo intermediário (.tpf) e guarda ele no dataset fonte
                DataSet SourceDataset = ReadDatasetFromFile(finalSourceFile);

                DataTable orgDatatable;

                // Only the first table of the dataset is scanned; any further tables in the file
                // are ignored.
                orgDatatable = SourceDataset.Tables[0];
                // Used only as a set of values already shown; the stored values are all null. Only
                // one node is created per distinct text.
                Hashtable lookupDic = new Hashtable();
                Refresh();
                tvMapSource.Refresh();
                pnLOV.Refresh();
                foreach (DataRow currDataRow in orgDatatable.Rows)
                {
                    string srcVal = "";
                    try
                    {
                        // The column is looked up by the name shown in lbLOVSourceFieldName. A
                        // null database value becomes an empty string through ToString.
                        srcVal = currDataRow[lbLOVSourceFieldName.Text].ToString();
                    }
                    catch (Exception e)
                    {
                        // If the column cannot be read, the exception text takes the place of the
                        // value, so it shows up as a node like any other value.
                        srcVal = e.Message;
                    }

                    // The key comparison is the default ordinal, case-sensitive string comparison.
                    // "Rio" and "rio" therefore become two separate nodes, while repeated
                    // identical texts collapse into the first one.
                    if (!lookupDic.ContainsKey(srcVal))
                    {
                        TreeNode tn = new TreeNode();
                        tn.Text = srcVal;
                        tn.Tag = null;// used to store the id retrieved from the database. It will not exist for a csv datasource
                        tvMapSource.Nodes.Add(tn);
                        // The last node in the collection is the one just added, so this sets the
                        // tooltip of tn.
                        tvMapSource.Nodes[tvMapSource.Nodes.Count - 1].ToolTipText = srcVal;
                        lookupDic.Add(srcVal, null);
                    }
                }

                Refresh();
                tvMapSource.Refresh();
                pnLOV.Refresh();
                lookupDic.Clear();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves every selected source value under the selected top-level node of tvMap. When the
        /// move ends, the selection and the locator filter are cleared. Nothing moves unless a root
        /// node of tvMap is selected.
        /// </summary>
        private void MoveNodesFromSource2Destination()
        {
            if (tvMap.SelectedNode == null)
            {
                MessageBox.Show(Form1.dm("NoDestinationSelectedNOde"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Values may only hang under root nodes, which keeps tvMap two levels deep. That
            // two-level shape is the one SaveLOVstructure2File reads back.
            if (tvMap.SelectedNode.Parent != null)
            {
                MessageBox.Show(Form1.dm("YouCannotAddChildrenToAchild"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            IDictionaryEnumerator de = selectedLOVSourceNodes.GetEnumerator();
            Hashtable nodesCount = new Hashtable();
            while (de.MoveNext())
            {
                ((TreeNode)de.Value).BackColor = Color.Empty;
                ((TreeNode)de.Value).ForeColor = Color.Black;
                TreeNode tn = (TreeNode)de.Value;
                // The node is found by its current position because earlier removals in this loop
                // shift Index values. The collection holds node references, so later entries are
                // still found.
                tvMapSource.Nodes[tvMapSource.Nodes.IndexOf(tn)].Remove();
                tvMapSource.Refresh();
                Refresh();
                pnLOV.Refresh();
                tvMap.Refresh();
                try
                {
                    nodesCount.Add(tn.Index, null);
                }
                catch { }
                // A WinForms TreeNode can belong to only one tree, so the Remove above must come
                // before this Add; adding a node still attached elsewhere throws.
                tvMap.SelectedNode.Nodes.Add(tn);
            }
            // The locator filter is emptied because the nodes it selected have left tvMapSource.
            txttvMapSourceLocator.Text = "";
            selectedLOVSourceNodes.Clear();
            tvMapSource.Refresh();
            Refresh();
            pnLOV.Refresh();
            tvMap.Refresh();
        }

        // Tipo novo: Dicionario customizado do usuario, composto por Lista ligada ( pai - filho ) de strings. Desta forma o estilo do .xml resultante fica como pai\filho\\
        public System.Collections.ArrayList FindCustomDictionaries()
        {
            // Returns one c_CleverDictionary per file with the dictionary extension found in the
            // custom dictionary folder. The list is empty when the folder has no such files. A
            // missing folder or a file that fails to load raises an exception to the caller,
            // because nothing here catches it.
            System.Collections.ArrayList cutomDics = new System.Collections.ArrayList();
            string customDictionaryFilePath = Form1.customDictionaryFilePath;
            string customDicExtension = Form1.dictionaryFileExtension;

            // The app path and the folder setting are joined as they are, with no separator added,
            // so any needed separators must already be part of the settings.
            DirectoryInfo customDicsInfo = new DirectoryInfo(Vars.defaultAppPath + customDictionaryFilePath);
            foreach (FileInfo FI in customDicsInfo.GetFiles("*." + customDicExtension))
            {
                ObjectXMLSerializer OXS = new ObjectXMLSerializer();

                c_CleverDictionary cd = new c_CleverDictionary();
                // The object returned by Load, after the cast, is what gets stored; the fresh
                // instance only serves as the argument.
                cd = (c_CleverDictionary)OXS.Load(cd, FI.FullName);
                cutomDics.Add(cd);
            }
            return cutomDics;
        }

        // Preenche UI
        private void ShowCustomDictionaries(System.Collections.ArrayList cutomDics)
        {
            // The items are rebuilt from scratch. Each item shows the dictionary name and keeps
            // the dictionary itself as its tag, which AutoMatching reads back from SelectedItem.
            cbCustDics.Items.Clear();
            // Adiciona os dicionários localizados a combobox.
            foreach (c_CleverDictionary cd in cutomDics)
            {
                ComboBoxItem cbi = new ComboBoxItem(cd.name, cd);
                cbCustDics.Items.Add(cbi);
            }
        }

        // Chamar esta funçao toda vez que um item de progress bar for alcançado
        private void DecreaseAutoMatchingStep(string msg)
        {
            // Advances the progress bar one step and, if msg is not empty, updates the status
            // label. If Value would pass Maximum, the setter throws and the empty catch ends the
            // call, so the label is not updated and no repaint happens for that step.
            try
            {
                pgbAutoMatch.Value = pgbAutoMatch.Value + 1;
                if (msg != null && msg != "")
                {
                    lbAutoMatchMessage.Text = msg;
                }
                // Pending window messages are handled here, so the bar and label repaint while the
                // matching loops run on the UI thread.
                System.Windows.Forms.Application.DoEvents();
                this.Refresh();
            }
            catch
            { }
        }

        // Wrong parameters call this
        private void SendMessage(string msg)
        {
            try
            {
                // A null or empty msg keeps the previous label text; the bar is not moved, which
                // is the only difference from the one-step overload.
                if (msg != null && msg != "")
                {
                    lbAutoMatchMessage.Text = msg;
                }
                System.Windows.Forms.Application.DoEvents();
                this.Refresh();
            }
            catch
            { }
        }

        // Chamar esta funçao toda vez que um item de progress bar for alcançado
        private void DecreaseAutoMatchingStep(int stepsCompleted, string msg)
        {
            try
            {
                // Adds several steps at once. For example, Value 3 with Maximum 5 and
                // stepsCompleted 2 gives 5, while stepsCompleted 3 would throw inside the try and
                // be swallowed.
                pgbAutoMatch.Value = pgbAutoMatch.Value + stepsCompleted;
                if (msg != null && msg != "")
                {
                    lbAutoMatchMessage.Text = msg;
                }
                System.Windows.Forms.Application.DoEvents();
                this.Refresh();
            }
            catch
            { }
        }

        // Initializer de automatcher with progress bar
        private void InitAutoMatchingProgressBar(int maxSteps)
        {
            // Value goes back to 0 before the range is set, so the bar starts empty.
            pgbAutoMatch.Value = 0;
            // With maxSteps 0, as when nothing is selected, any later one-step advance would
            // exceed Maximum and be swallowed by the step helpers.
            pgbAutoMatch.Maximum = maxSteps;
            pgbAutoMatch.Minimum = 0;
            lbAutoMatchMessage.Text = "";
            System.Windows.Forms.Application.DoEvents();
            this.Refresh();
        }

        // Atualiza numero de matches cada vez que um match no destination new tvMapSource.OriginatorNode.Text + " -->" + tvMap.DropTarget.Text;
        private void MatchesFoundMsg()
        {
            // Counts every node attached by any matching pass. AutoMatching resets it, so the
            // label shows the total for one whole run across all three passes.
            matchesFoundCounter = matchesFoundCounter + 1;
            lbMatchesFound.Text = Form1.dm("MatchesFound", matchesFoundCounter.ToString());
            System.Windows.Forms.Application.DoEvents();
            this.Refresh();
        }


        // Rotina de match automático user-friendly com direito a progarss bar e tudo mais.
        private void AutoMatching()
        {
            // Fazer os matches zerarem na troca de destinos
            stopAutoMatching = false;
            // Starting a run resets the match count and shows the wait panel over the mapping
            // panel until the complex-word passes finish.
            matchesFoundCounter = 0;
            panelLOVWaitAutoMatch.Visible = true;
            panelLOVWaitAutoMatch.BringToFront();
            Refresh();

            // Keys are selection keys of nodes matched in the first pass, and values are those
            // nodes.
            Hashtable nodesCount = new Hashtable(); // Guarda os indices de nodos que terao que ser apagados da tvMapSource

            int MaxAutoMatchingSteps = 0;
            MaxAutoMatchingSteps++;
            // A range of one step covers the loading of the default dictionary, which is the only
            // step advanced before the range is reset for the matching pass.
            InitAutoMatchingProgressBar(MaxAutoMatchingSteps);
            SendMessage(Form1.dm("Checking4Dic"));

            // Gera 1o dicionario: apartir do dicionario padrao do destinationTable
            Hashtable dicPalavras = new Hashtable();
            bool validatedDic = false;
            // This expects a selected node in tvDestinationTable whose Tag is a
            // c_ctlReaderTemplateItem. There is no try here, so a missing selection or another tag
            // type raises an exception out of AutoMatching.
            if (((c_ctlReaderTemplateItem)this.tvDestinationTable.SelectedNode.Tag).LovDictionary != null && ((c_ctlReaderTemplateItem)this.tvDestinationTable.SelectedNode.Tag).LovDictionary.Length > 0)
            {
                // advertencia: a extensao pode ser diferente...
                string dic_ext = Form1.dictionaryFileExtension;
                string dictionaryFilePath = Form1.dictionaryFilePath;
                string defaultDicName = ((c_ctlReaderTemplateItem)this.tvDestinationTable.SelectedNode.Tag).LovDictionary;
                // This is the app path plus the dictionary folder setting, the dictionary name, a
                // dot and the extension, joined with no separators added.
                defaultDicName = Vars.defaultAppPath + dictionaryFilePath + defaultDicName + "." + dic_ext;

                ObjectXMLSerializer oxmlser9080 = new ObjectXMLSerializer();
                c_Dictionary loadedDictionary_9080 = new DBImport.Classes.c_Dictionary();
                // Na inicializao do programa, rotina que le diretorio de dicionarios
                if (File.Exists(defaultDicName))
                {
                    // The progress step and message are used only when the dictionary file exists;
                    // otherwise the default dictionary is skipped with no message.
                    DecreaseAutoMatchingStep(Form1.dm("CreatingDic"));
                    try
                    {
                        // If the file does not load or cast, validatedDic stays false and the
                        // default dictionary adds no words.
                        loadedDictionary_9080 = (c_Dictionary)oxmlser9080.Load(loadedDictionary_9080, defaultDicName);
                        validatedDic = true;
                    }
                    catch
                    {
                        validatedDic = false;
                    }
                }
                if (validatedDic)
                {
                    // Later items with the same inputWord overwrite earlier ones. Keys are stored
                    // exactly as written in the file, but lookups use lower-cased and trimmed
                    // source text. An entry only matches if its inputWord is already in that form
                    // or in its QuickNormalize(…, true) form.
                    foreach (c_DictionaryItem cdi in loadedDictionary_9080.items)
                    {
                        if (dicPalavras.ContainsKey(cdi.inputWord))
                            dicPalavras[cdi.inputWord] = cdi.word2match;
                        else
                            dicPalavras.Add(cdi.inputWord, cdi.word2match);
                    }
                }
            }

            // Gera 2o dicionario: a partir do dicionario em uso por cima do default (se existir em uso))
            if (cbActivateCustomDic.Checked)
            {
                // Custom entries are merged after the default ones, so for the same inputWord the
                // custom word2match wins. This needs a selected combobox item whenever the
                // checkbox is ticked.
                foreach (c_CleverDictionaryItem cdi in ((c_CleverDictionary)((ComboBoxItem)this.cbCustDics.SelectedItem).Tag).items)
                {
                    if (dicPalavras.ContainsKey(cdi.inputWord))
                        dicPalavras[cdi.inputWord] = cdi.word2match;
                    else
                        dicPalavras.Add(cdi.inputWord, cdi.word2match);
                }
            }

            IDictionaryEnumerator de = selectedLOVSourceNodes.GetEnumerator();
            // The matching pass gets one progress step per selected source node.
            MaxAutoMatchingSteps = selectedLOVSourceNodes.Count;
            InitAutoMatchingProgressBar(MaxAutoMatchingSteps);
            SendMessage(Form1.dm("Checking4Matches", MaxAutoMatchingSteps.ToString()));
            int autoMatchingSteps = 0;

            bool matchAccentuatedOrLowerCaseOnly;
            // Answering No sets the flag, which passes false as QuickNormalize's second argument
            // in the direct comparison; answering Yes passes true. The dictionary comparisons
            // below always pass true, whatever the answer.
            matchAccentuatedOrLowerCaseOnly = MessageBox.Show(Form1.dm("DBImport.Automatching.QuestionStrictMatch"), Form1.dm("question"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No;

            // Passar por todos os itens que estao no transfer box e sair passando la procurando match. se quiser pode implementar mais tarde uma colecao na transfer box pra agilizar
            while (de.MoveNext() && (stopAutoMatching == false))
            {
                // The loop also ends as soon as stopAutoMatching turns true. Nodes not yet visited
                // stay selected, with their colours unchanged.
                autoMatchingSteps++;
                DecreaseAutoMatchingStep(Form1.dm("ExecuteStep", autoMatchingSteps.ToString() + "/" + MaxAutoMatchingSteps.ToString()));
                ((TreeNode)de.Value).BackColor = Color.Empty;
                ((TreeNode)de.Value).ForeColor = Color.Black;
                TreeNode Node4Test = (TreeNode)de.Value;
                int idx = (int)de.Key; // the key it is held under: the matches before it shift its Index

                // Destination roots are tried in tree order and the first hit ends the search, so
                // each source value is attached to at most one destination.
                foreach (TreeNode tnToTest in tvMap.Nodes)
                {
                    // Both sides are lower-cased and trimmed before normalizing, so " Porto " and
                    // "porto" compare equal.
                    if (cS_Data.QuickNormalize(tnToTest.Text.ToLower().Trim(), !matchAccentuatedOrLowerCaseOnly) == cS_Data.QuickNormalize(Node4Test.Text.ToLower().Trim(), !matchAccentuatedOrLowerCaseOnly))
                    {
                        // remove all nodes from source tree: so disequilibrium occurs in both col
                        tvMapSource.Nodes[tvMapSource.Nodes.IndexOf(Node4Test)].Remove();
                        // The indexer assigns rather than adds, so recording a key never throws.
                        // The selection key, not the node's Index, is what identifies its entry in
                        // selectedLOVSourceNodes.
                        nodesCount[idx] = (TreeNode)de.Value;
                        // The node was removed from tvMapSource just above, which allows it to
                        // join the destination root.
                        tnToTest.Nodes.Add(Node4Test);
                        MatchesFoundMsg();
                        break;
                    }
                    // For each destination, the direct comparison runs first and then the
                    // dictionary check. A value can therefore match a later destination only
                    // through the dictionary when no earlier destination matched it either way.
                    if (dicPalavras.ContainsKey(Node4Test.Text.ToLower().Trim()) || dicPalavras.ContainsKey(cS_Data.QuickNormalize(Node4Test.Text.ToLower().Trim(), true))) // combinacoes permitidas as strict
                    {
                        // The raw lower-cased key is preferred and the normalized form is the
                        // fallback. For example, source "SP " gives key "sp"; if dicPalavras["sp"]
                        // is "porto alegre", the source is compared with a destination whose text
                        // lower-cases to "porto alegre". Both sides go through QuickNormalize(…,
                        // true) before the comparison.
                        string dicKey = dicPalavras.ContainsKey(Node4Test.Text.ToLower().Trim()) ? Node4Test.Text.ToLower().Trim() : cS_Data.QuickNormalize(Node4Test.Text.ToLower().Trim(), true);
                        // quando tem inputWord dic.intermediate.xml, suas matches vão por aqui enquanto forem coincidentes
                        if (cS_Data.QuickNormalize(dicPalavras[dicKey].ToString(), true) == cS_Data.QuickNormalize(tnToTest.Text.ToLower().Trim(), true))
                        {
                            // remove all nodes from source tree: so disequilibrium occurs in both col
                            tvMapSource.Nodes[tvMapSource.Nodes.IndexOf(Node4Test)].Remove();
                            nodesCount[idx] = (TreeNode)de.Value;
                            tnToTest.Nodes.Add(Node4Test);
                            MatchesFoundMsg();
                            break;
                        }
                    }
                }
            }
            // Codigo para limpeza dos matches -> estrategia: evitar esvaziar a lista na hora em que matcheia , utilizando uma hash auxiliar $nodesCount
            string bckpText = txttvMapSourceLocator.Text;
            // The locator text is saved in bckpText before the clear, so both complex-word passes
            // below reapply the same filter to the values still unmatched.
            selectedLOVSourceNodes.Clear();
            txttvMapSourceLocator.Text = "";
            IDictionaryEnumerator de1 = nodesCount.GetEnumerator();
            while (de1.MoveNext())
            {
                selectedLOVSourceNodes.Remove((int)de1.Key);
            }
            Refresh();

            // The exact normalization runs first, then the clever one, each over the values that
            // remain and without asking the user. The passes accept only exactMatch results under
            // their normalization.
            AutoMatchingWitnComplexWords(cS_Data.NormalizeFactor.exact, bckpText, StringUtil.c_ComplexWord.c_ComplexWordCompareResults.exactMatch, false);
            Refresh();
            AutoMatchingWitnComplexWords(cS_Data.NormalizeFactor.clever, bckpText, StringUtil.c_ComplexWord.c_ComplexWordCompareResults.exactMatch, false);
            // The wait panel is hidden before the modal extended-mapping dialog opens.
            panelLOVWaitAutoMatch.Visible = false;
            Refresh();

            if (cbActivateCustomDic.Checked)
            {
                // The file path is rebuilt from the dictionary's name, so it points at a file in
                // the scanned folder only when the file name equals that name.
                c_CleverDictionary currentDictionaryForExtendingMapping = (c_CleverDictionary)((ComboBoxItem)this.cbCustDics.SelectedItem).Tag;
                string dictionaryFilePathForExtendedMapping = Vars.defaultAppPath + Form1.customDictionaryFilePath + currentDictionaryForExtendingMapping.name + "." + Form1.dictionaryFileExtension;
                OpenExtendedMappingForm(currentDictionaryForExtendingMapping, dictionaryFilePathForExtendedMapping);
            }
            else
            {
                // With no custom dictionary active, the dialog gets neither a dictionary nor a
                // path.
                OpenExtendedMappingForm(null, null);
            }
        }

        private void OpenExtendedMappingForm(c_CleverDictionary _currentDictionaryForExtendingMapping, string _dictionaryFilePathForExtendedMapping)
        {
            // ShowDialog with this control as owner blocks until the dialog closes. The dialog is
            // handed both trees themselves, not copies.
            frmExtendedMapping evForm = new frmExtendedMapping(tvMapSource, tvMap, _currentDictionaryForExtendingMapping, _dictionaryFilePathForExtendedMapping);
            evForm.ShowDialog(this);
        }

        // Utiliza locator filter para criar um "intelli-sense" de eliminacao de matches e envio para destino da metade execeto [over], a strategia e colocar todos os filhos da tvMap num aglomerado so e tentar oferecer matches a partir disso.
        private void AutoMatchingWitnComplexWords(cS_Data.NormalizeFactor nf, string selectPattern, StringUtil.c_ComplexWord.c_ComplexWordCompareResults cwcr, bool askForConfirmation)
        {
            // The selection is emptied and the locator gets the pattern. The loop below then tests
            // exactly what selectedLOVSourceNodes holds after txtSearchTextChanged has run.
            selectedLOVSourceNodes.Clear();
            txttvMapSourceLocator.Text = selectPattern;

            // This call applies the pattern just placed in the locator, so it must stay after both
            // lines above.
            txtSearchTextChanged();

            IDictionaryEnumerator de = selectedLOVSourceNodes.GetEnumerator();
            Hashtable nodesCount = new Hashtable();

            int MaxAutoMatchingSteps = selectedLOVSourceNodes.Count;
            InitAutoMatchingProgressBar(MaxAutoMatchingSteps);
            SendMessage(Form1.dm("Checking4CleverMatches", MaxAutoMatchingSteps.ToString()));

            int autoMatchingSteps = 0;
            while (de.MoveNext() && (stopAutoMatching == false))
            {
                autoMatchingSteps++;
                DecreaseAutoMatchingStep(Form1.dm("ExecuteStep", autoMatchingSteps.ToString() + "/" + MaxAutoMatchingSteps.ToString()));
                ((TreeNode)de.Value).BackColor = Color.Empty;
                ((TreeNode)de.Value).ForeColor = Color.Black;
                TreeNode Node4Test = (TreeNode)de.Value;
                int idx = (int)de.Key; // the key it is held under: the matches before it shift its Index

                foreach (TreeNode tnToTest in tvMap.Nodes)
                {
                    // CompareNormalizedPhrases gets destination and source texts lower-cased and
                    // trimmed, together with the normalization chosen by the caller.
                    StringUtil.c_ComplexWord.c_ComplexWordCompareResults result = cS_Data.CompareNormalizedPhrases(tnToTest.Text.ToLower().Trim(), Node4Test.Text.ToLower().Trim(), nf);
                    // exactMatch is always accepted, and cwcr can add one more accepted result.
                    // Both calls in AutoMatching pass exactMatch, so they accept nothing else.
                    if (result == StringUtil.c_ComplexWord.c_ComplexWordCompareResults.exactMatch || result == cwcr)
                    {
                        // With confirmation on, answering No continues with the next destination.
                        // The same value can then be offered against a later destination. No is
                        // the default button.
                        if (askForConfirmation)
                        {
                            if (MessageBox.Show(Form1.dm("InfoQuestForAutoMapping", Node4Test.Text + " -> " + tnToTest.Text), Form1.dm("question"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                            {
                                continue;
                            }
                            // remove all nodes from source tree: so disequilibrium occurs in both col
                            tvMapSource.Nodes[tvMapSource.Nodes.IndexOf(Node4Test)].Remove();
                            // Add cannot hit a duplicate key here, because each selection key is
                            // visited once and the break ends the destination loop after a move.
                            nodesCount.Add(idx, (TreeNode)de.Value);
                            tnToTest.Nodes.Add(Node4Test);
                            MatchesFoundMsg();
                            break;
                        }
                        else
                        {
                            // remove all nodes from source tree: so disequilibrium occurs in both col
                            tvMapSource.Nodes[tvMapSource.Nodes.IndexOf(Node4Test)].Remove();
                            nodesCount.Add(idx, (TreeNode)de.Value);
                            tnToTest.Nodes.Add(Node4Test);
                            MatchesFoundMsg();
                            break;
                        }
                    }
                }
            }
            // Codigo para limpeza dos matches -> estrategia: evitar esvaziar a lista na hora em que matcheia , utilizando uma hash auxiliar $nodesCount
            IDictionaryEnumerator de1 = nodesCount.GetEnumerator();
            // The matched keys are removed from the selection, leaving only the values still
            // unmatched selected.
            while (de1.MoveNext())
            {
                selectedLOVSourceNodes.Remove((int)de1.Key);
            }
            // After the clever pass the selection and filter are cleared. After the exact pass
            // they are kept, but the clever pass clears the selection first anyway.
            if (nf == cS_Data.NormalizeFactor.clever)
            {
                // Clear pattern used for autocomplete after it all tests have been done for clever
                selectedLOVSourceNodes.Clear();
                txttvMapSourceLocator.Text = "";
            }
        }

        /// <summary>
        /// Shows only the selected source values in tvMapSourceZoom. The values are copied as
        /// clones whose Tag holds each original's position in tvMapSource. The originals stay in
        /// place, still selected, with their colours reset.
        /// </summary>
        private void ZoomnSelectedSourceNodes()
        {
            panelLOVWait.Visible = true;
            panelLOVWait.BringToFront();
            Refresh();

            EnableLOVSelectionRelatedControls4Zoom(true);
            // precisa disso aqui senao o componente de resultados passa por cima do componente de menus e quando se apaga os itens do resultado, quando entra o novo, ele coloca em cima dos menus...esse co de baixo resolve o problema
            panelLOVWait.BringToFront();
            Refresh();
            tvMapSourceZoom.Nodes.Clear();
            IDictionaryEnumerator de = selectedLOVSourceNodes.GetEnumerator();

            while (de.MoveNext())
            {
                ((TreeNode)de.Value).BackColor = Color.Empty;
                ((TreeNode)de.Value).ForeColor = Color.Black;
                // The Index is read from the original because a clone that is not yet in a tree
                // has no position of its own. The (index, node) overload of
                // ApplyNodeSelection2Source takes such a position.
                int idx = ((TreeNode)de.Value).Index;
                // The clone is a separate node, so the original can stay in tvMapSource while the
                // copy sits in the zoom tree.
                TreeNode tn = (TreeNode)((TreeNode)de.Value).Clone();
                tn.Tag = idx;
                tn.BackColor = Color.Empty;
                tn.ForeColor = Color.Black;
                tvMapSourceZoom.Nodes.Add(tn);
            }

            Refresh();
            panelLOVWait.Visible = false;
        }

        /// <summary>
        /// Leaves zoom mode by switching the related controls back; the selection itself is not
        /// changed here.
        /// </summary>
        private void UpdateResultsFromZoomedSourceNodes()
        {
            EnableLOVSelectionRelatedControls4Zoom(false);
        }

        // note: applied to tvMapSourceZoom, where index is important to assure node order is consistant while using AutoMatch method.
        private void ApplyNodeSelection2Source(TreeNode tn)
        {
            // tn.Index is the node's position in its own tree, and it is used directly as a
            // position in tvMapSource. For example, the third zoom node (Index 2) selects
            // tvMapSource.Nodes[2]. Selected nodes are drawn white on red, and deselected ones
            // black on white.
            if (tn.Checked)
            {
                // Checking a position that is already selected changes nothing, so colours are
                // never reapplied twice.
                if (!selectedLOVSourceNodes.ContainsKey(tn.Index))
                {
                    selectedLOVSourceNodes.Add(tn.Index, tvMapSource.Nodes[tn.Index]);
                    // modifica a cor jah no tree do lado direito tbem.

                    tvMapSource.Nodes[tn.Index].Checked = true;
                    tvMapSource.Nodes[tn.Index].BackColor = Color.Red;
                    tvMapSource.Nodes[tn.Index].ForeColor = Color.White;
                }
            }
            else
            {
                if (selectedLOVSourceNodes.ContainsKey(tn.Index))
                {
                    selectedLOVSourceNodes.Remove(tn.Index);
                    // modifica a cor jah no tree do lado direito tbem.
                    tvMapSource.Nodes[tn.Index].Checked = false;
                    tvMapSource.Nodes[tn.Index].BackColor = Color.White;
                    tvMapSource.Nodes[tn.Index].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Same as the node-based overload, but the tvMapSource position comes from the caller
        /// instead of tn.Index. The check state is still read from tn.
        /// </summary>
        private void ApplyNodeSelection2Source(int index, TreeNode tn)
        {
            if (tn.Checked)
            {
                if (!selectedLOVSourceNodes.ContainsKey(index))
                {
                    selectedLOVSourceNodes.Add(index, tvMapSource.Nodes[index]);
                    // modifica a cor jah no tree do lado direito tbem.

                    tvMapSource.Nodes[index].Checked = true;
                    tvMapSource.Nodes[index].BackColor = Color.Red;
                    tvMapSource.Nodes[index].ForeColor = Color.White;
                }
            }
            else
            {
                if (selectedLOVSourceNodes.ContainsKey(index))
                {
                    selectedLOVSourceNodes.Remove(index);
                    // modifica a cor jah no tree do lado direito também.
                    tvMapSource.Nodes[index].Checked = false;
                    tvMapSource.Nodes[index].BackColor = Color.White;
                    tvMapSource.Nodes[index].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Records checks made directly in tvMapSource, using the node's own Index as key. Checking
        /// does not recolour the node. Unchecking resets it to black on white even if it was not in
        /// the selection.
        /// </summary>
        private void ApplyNodeSelectionFromSource2HashTable(TreeNode tn)
        {

            // A checked node whose key is already present is left as it is.
            if (tn.Checked)
            {
                if (!selectedLOVSourceNodes.ContainsKey(tn.Index))
                {
                    selectedLOVSourceNodes.Add(tn.Index, tn);
                    return;
                }
            }
            else
            {
                // Removing a missing key is skipped, so unchecking an unselected node only resets
                // its colours.
                if (selectedLOVSourceNodes.ContainsKey(tn.Index))
                    selectedLOVSourceNodes.Remove(tn.Index);
                tn.ForeColor = Color.Black;
                tn.BackColor = Color.White;

            }
        }

        /// <summary>
        /// Returns values from tvMap to tvMapSource. A selected root gives back all its children,
        /// and a selected child gives back only itself. With no selection, the resulting exception
        /// is shown as an error box.
        /// </summary>
        private void MoveSelectedNodesFromDestination2Source()
        {
            try
            {
                // A root is told apart from a child by having no parent, which matches the
                // two-level shape built by the move and matching methods.
                if (tvMap.SelectedNode.Parent == null) // passar tudo pra tvMapSource, e limpar linha selecionada
                {
                    TreeNodeCollection tnc = tvMap.SelectedNode.Nodes;
                    // Nodes[0] is taken each time because removing the first child shifts the rest
                    // forward; the loop ends when the root is empty.
                    while (tvMap.SelectedNode.Nodes.Count > 0)
                    {
                        TreeNode tn2pass = tvMap.SelectedNode.Nodes[0];
                        tn2pass.Remove();
                        // Returned values are appended at the end of tvMapSource. The positions of
                        // the nodes already there, and so the keys of any selected ones, do not
                        // shift.
                        tvMapSource.Nodes.Add(tn2pass);
                        tn2pass.Checked = false;
                    }
                }
                else
                {
                    TreeNode tn2pass = tvMap.SelectedNode;
                    tn2pass.Remove();
                    tvMapSource.Nodes.Add(tn2pass);
                    tn2pass.Checked = false;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(Form1.dm("YouMustSelectAParentDestinationNode") + " " + ee.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steps run in order: save the mapping file, add it to the UI and the project, rebuild the
        /// map tree, then clear the LOV state and hide the panel.
        /// </summary>
        private void UpdateProjectInfoForLOV(bool isRequired)
        {
            panelLOVWait.BringToFront();
            panelLOVWait.Visible = true;
            Refresh();

            // form dinamic filling for savings new mapping
            c_LOV cl = SaveLOVstructure2File();
            // dicionario customizado...solucao em 17-09-09
            if (cl != null)
            {
                // Runs only when the file was saved, so the project never points at a mapping file
                // that failed to write.
                AddLOVelement2Project(cl, isRequired);
            }
            else
            {
                // When saving fails, the LOV panel and its state stay as they were, so the user
                // can retry.
                panelLOVWait.Visible = false;
                Refresh();
                return;
            }
            InitializeMapTreeControl(false);
            CleanUpLOVRelatedStructures();

            pnLOV.Visible = false;
            panelLOVWait.Visible = false;
            Refresh();
        }

        private void CleanUpLOVRelatedStructures()
        {
            // Empties both mapping trees and the selection, so the next mapping starts with no
            // leftover values.
            tvMap.Nodes.Clear();
            tvMapSource.Nodes.Clear();
            selectedLOVSourceNodes.Clear();

            lbScr_table.Text = "";
            lbLOVSourceFieldName.Text = "";

            lbDst_table.Text = "";
            lbLOVDestinationFieldName.Text = "";

            cbLOVTable.Items.Clear();
            cmbLOVKeyField.Items.Clear();
            cmbLOVDscrField.Items.Clear();

            // Limpa variaveis de sessão que saem do banco de dados para o template de mapping
            LOV_filename = null;
            // With LOV_filename null again, the next SaveLOVstructure2File generates a new, unused
            // file name.
            LOV_dataSourceTable = null;
            LOV_dataSourceField = null;
            LOV_dataDestinationTable = null;
            LOV_dataDestinationField = null;
            LOV_LOVtableName = null;
            LOV_LOVValueField = null;
            LOV_LOVDescriptionField = null;
        }

        /// <summary>
        /// Writes one c_LOVmapping per root of tvMap, marked as existing in the LOV table, with
        /// that root's Tag as id. A final mapping marked as not existing, with empty id and
        /// description, collects every value still left in tvMapSource. Returns the saved c_LOV, or
        /// null when saving fails.
        /// </summary>
        private c_LOV SaveLOVstructure2File()
        {
            c_LOV cl1 = new c_LOV();

            cl1.dataSourceTable = LOV_dataSourceTable;
            cl1.dataSourceField = LOV_dataSourceField;
            cl1.dataDestinationTable = LOV_dataDestinationTable;
            cl1.dataDestinationField = LOV_dataDestinationField;
            cl1.LOVtableName = LOV_LOVtableName;
            cl1.LOVValueField = LOV_LOVValueField;
            cl1.LOVDescriptionField = LOV_LOVDescriptionField; // as vezes tem um campo que contem descricao legivel for humanos associada ao id da tabela de domino do lov
            // Each root becomes one mapping, and the texts of its children are the source values
            // mapped to it.
            foreach (TreeNode tn11 in tvMap.Nodes)
            {
                c_LOVmapping clm = new c_LOVmapping();
                clm.ExistsInLOVtable = true;
                clm.LOVdescription = tn11.Text;
                // The root's Tag must be set; a null Tag throws here, and this method does not
                // catch it.
                clm.LOVid = tn11.Tag.ToString();
                foreach (TreeNode tnur in tn11.Nodes)
                {
                    clm.mappedValues.Add(tnur.Text);
                }
                cl1.Mappings.Add(clm);
            }

            // Unmatched values are still saved, grouped under this last entry.
            c_LOVmapping clm2 = new c_LOVmapping();
            clm2.ExistsInLOVtable = false;
            clm2.LOVdescription = "";
            clm2.LOVid = "";
            foreach (TreeNode tn12 in tvMapSource.Nodes)
            {
                clm2.mappedValues.Add(tn12.Text);
            }
            cl1.Mappings.Add(clm2);
            ObjectXMLSerializer OXS = new ObjectXMLSerializer();
            string lovFilePath = "";
            // A name is generated only when the session has none yet. It is the source table,
            // value field and destination table joined by underscores, for example
            // Clients_Id_Customer.
            if (LOV_filename == null || LOV_filename.Length == 0)
            {
                // The name is kept in LOV_filename, so repeated saves in the same session reuse
                // it.
                LOV_filename = LOV_dataSourceTable + "_" + LOV_LOVValueField + "_" + LOV_dataDestinationTable;
                lovFilePath = Form1.CurrentProject.projectFolder + "\\" + Form1.mappingFolderName;
                if (!System.IO.Directory.Exists(lovFilePath)) System.IO.Directory.CreateDirectory(lovFilePath);
                if (System.IO.File.Exists(lovFilePath + "\\" + LOV_filename + "." + Form1.mappingFileExtension))
                {
                    string LOV_filename_new = LOV_filename;
                    int ii = 1;
                    // The loop body is empty, and ii ends at the first free suffix. If
                    // Clients_Id_Customer and Clients_Id_Customer_1 both exist, the name becomes
                    // Clients_Id_Customer_2.
                    for (; System.IO.File.Exists(lovFilePath + "\\" + LOV_filename_new + "_" + ii.ToString() + "." + Form1.mappingFileExtension); ii++)
                    {
                    }
                    LOV_filename = LOV_filename_new + "_" + ii.ToString();
                }
                cl1.name = LOV_filename;
                lovFilePath = lovFilePath + "\\" + LOV_filename + "." + Form1.mappingFileExtension;
                cl1.filename = lovFilePath;
            }

            // Save reports success as a bool. On false the user sees an error and gets null, which
            // UpdateProjectInfoForLOV treats as a stop.
            if (OXS.Save(cl1, lovFilePath))
            {
                return cl1;
            }
            else
            {
                MessageBox.Show(Form1.dm("TheMappedFileCouldNotBeSaved"), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Adiciona o mapeamento de LOV a interface e ao projeto corrente
        /// </summary>
        private void AddLOVelement2Project(c_LOV cl, bool isRequired)
        {
            // Add element to UI
            AddLOVElement2UI(cl);
            // Add element to project file
            AddLOVE_Element2Project(cl, isRequired);
        }

        // Esta funçao carrega o array de mapping dentro da projeto-corrente para a interface de lado direito, situada na aba - Mapped Tables &  Fields
        private void LoadMappings2UIForProject()
        {
            // For every project mapping, this finds the destination table and field in
            // tvDestination and the source table and field in tvSource. It then hangs a clone of
            // the destination node, with a clone of the source node under it, beneath one root per
            // destination table in tvMappedTablesAndFields.
            IEnumerator enm = Form1.CurrentProject.mappings.GetEnumerator();
            while (enm.MoveNext())
            {
                // tratamento de erro pra ele carregar o mesmo ainda que o tpf nao existir
                try
                {
                    // Each mapping is handled inside its own try, so a mapping whose table or
                    // field nodes cannot be found is skipped without stopping the rest.
                    TreeNode srcTN = null, dstTN = null;
                    c_mapping cm = (c_mapping)enm.Current;
                    foreach (TreeNode dTN in this.tvDestination.Nodes)
                    {
                        // The first table node with the exact text wins, and icon 3 marks it as
                        // having mappings.
                        if (dTN.Text == cm.DestinationTable)
                        {
                            dstTN = dTN;
                            // alterar cada tabela que ganhar mapeamentos, que ganha icone de exclamaçao
                            dTN.ImageIndex = 3;
                            dTN.SelectedImageIndex = dTN.ImageIndex;
                            break;
                        }
                    }
                    // If the table was not found, dstTN is null and this throws into the
                    // per-mapping catch. If only the field is missing, dstTN stays the table node,
                    // and the table node is what gets cloned.
                    foreach (TreeNode dTNFld in dstTN.Nodes)
                    {
                        if (dTNFld.Text == cm.DestinationField)
                        {
                            dstTN = dTNFld;
                            break;
                        }
                    }
                    foreach (TreeNode sTN in this.tvSource.Nodes)
                    {
                        if (sTN.Text == cm.SourceTable)
                        {
                            srcTN = sTN;
                            sTN.ImageIndex = 3;
                            sTN.SelectedImageIndex = sTN.ImageIndex;
                            break;
                        }
                    }
                    foreach (TreeNode sTNFld in srcTN.Nodes)
                    {
                        if (sTNFld.Text == cm.SourceField)
                        {
                            srcTN = sTNFld;
                            break;
                        }
                    }
                    // Cria uma treenode pai que comporaá uma (1) àrvore (1..n) campos da tabela origem, se não estiver instanciada
                    TreeNode pnTN = null;
                    bool existsDestTable = false;
                    // An existing root for the same destination table is reused, so all its
                    // mappings are grouped under one node.
                    foreach (TreeNode tnOrg in this.tvMappedTablesAndFields.Nodes)
                    {
                        if (tnOrg.Text == cm.DestinationTable)
                        {
                            existsDestTable = true;
                            pnTN = tnOrg;
                            break;
                        }
                    }
                    bool hasDestTNCreated = false;
                    if (!existsDestTable)
                    {
                        pnTN = new TreeNode();
                        foreach (TreeNode dtn1 in tvDestination.Nodes)
                        {
                            if (cm.DestinationTable == dtn1.Text)
                            {
                                pnTN.Text = cm.DestinationTable;
                                pnTN.Tag = dtn1.Tag;
                                hasDestTNCreated = true;
                                break;
                            }
                        }
                        // A destination table absent from tvDestination is reported and its
                        // mapping is skipped.
                        if (!hasDestTNCreated)
                        {
                            MessageBox.Show(Form1.dm("TemplateFileNotFound", cm.DestinationTable), Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }
                    // Clones keep the mapped tree separate from the source and destination trees.
                    TreeNode tnClone = dstTN.Clone() as TreeNode;
                    TreeNode tnCloneSrcTn = srcTN.Clone() as TreeNode;
                    tnClone.Nodes.Add(tnCloneSrcTn);
                    // No caso de o mapeamento ser para arquivo de importação de registros associados a tabela de domínios, então apresenta-se um icone especial nos mapeamentos
                    int tnIdx;
                    // Icons are 8 for a required LOV mapping, 6 for a LOV mapping, 10 for a
                    // required plain mapping and 2 for a plain one.
                    if (cm.IsLovMapping)
                    {
                        if (cm.IsRequired)
                        {
                            tnIdx = 8;
                        }
                        else
                        {
                            tnIdx = 6;
                        }
                    }
                    else
                    {
                        if (cm.IsRequired)
                        {
                            tnIdx = 10;
                        }
                        else
                        {
                            tnIdx = 2;
                        }
                    }
                    tnClone.SelectedImageIndex = tnIdx;
                    tnClone.ImageIndex = tnIdx;
                    // The original field nodes take the same icon, but only ImageIndex; their
                    // SelectedImageIndex stays unchanged.
                    dstTN.ImageIndex = tnIdx;
                    srcTN.ImageIndex = tnIdx;
                    pnTN.Nodes.Add(tnClone);
                    // A new root is added to the tree only once, after its first child is
                    // attached.
                    if (!existsDestTable)
                    {
                        this.tvMappedTablesAndFields.Nodes.Add(pnTN);
                    }
                    // A mapping that ran successfully marks its whole table root with icon 3.
                    if (cm.HasExecutedOK)
                    {
                        pnTN.ImageIndex = 3;
                        pnTN.SelectedImageIndex = pnTN.ImageIndex;
                    }
                }
                catch
                {
                }
            }
            // The export combobox is rebuilt with a placeholder item, whose tag is null, followed
            // by one item per mapped table. Selecting index 0 leaves the placeholder shown.
            cmbSelectExportTemplate.Items.Clear();
            cmbSelectExportTemplate.Items.Add(new ComboBoxItem(Form1.dm("SelectMappedTemplate"), null));
            for (int i = 0; i < tvMappedTablesAndFields.Nodes.Count; i++)
            {
                ComboBoxItem ci = new ComboBoxItem(tvMappedTablesAndFields.Nodes[i].Text, tvMappedTablesAndFields.Nodes[i].Tag);
                cmbSelectExportTemplate.Items.Add(ci);
            }
            cmbSelectExportTemplate.SelectedIndex = 0;
        }

        private void AddLOVElement2UI(c_LOV cl)
        {
            try
            {
                // Icon 7 on the selected destination field becomes 8, and any other icon becomes
                // 6. These are the required and non-required LOV icons used when mappings are
                // reloaded.
                if (tvDestinationTable.SelectedNode.ImageIndex == 7)
                {
                    tvDestinationTable.SelectedNode.ImageIndex = 8;
                }
                else
                {
                    tvDestinationTable.SelectedNode.ImageIndex = 6;
                }
                // Both trees need a selected node; otherwise the exception is shown in an error
                // box and nothing is added.
                TreeNode tncloneDestination = (TreeNode)this.tvDestinationTable.SelectedNode.Clone();
                TreeNode tncloneSource = (TreeNode)tvSourceTable.SelectedNode.Clone();

                tncloneDestination.Nodes.Add(tncloneSource);
                this.tvMappedFields.Nodes.Add(tncloneDestination);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddLOVE_Element2Project(c_LOV cl, bool isRequiredField)
        {
            try
            {
                // Errors from AddMappingToproject are shown instead of being thrown, so
                // UpdateProjectInfoForLOV still rebuilds the tree and clears the LOV state.
                AddMappingToproject(cl.dataSourceTable, cl.dataSourceField, cl.dataDestinationTable, cl.dataDestinationField, "", true, isRequiredField, cl.filename, cl.name, true);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Form1.dm("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 25-02-2010: funcao que seleciona os nos vermelhos
        /// </summary>
        private void SelectRedNodeInDestinationTree()
        {
            // Moves the tvMap selection to a root drawn with a red background. The search starts
            // from the selected child's parent, from the root after the selected root, or from the
            // first root when nothing is selected.
            SelectAutomaticNodesOnDestinationTree = true;
            bool RedNodeFound = true;
            TreeNode tnPivot = null;
            // Verifica se o no selecionado atualmente tem algum pai, se nao tiver pega o proximo disponível
            if (tvMap.SelectedNode != null)
            {
                if (tvMap.SelectedNode.Parent != null)
                {
                    tnPivot = tvMap.SelectedNode.Parent;
                }
                else
                {
                    // If the last root is selected there is no next node, and the method ends
                    // without changing the selection.
                    tnPivot = tvMap.SelectedNode.NextNode;
                    if (tnPivot == null)
                    {
                        RedNodeFound = false;
                    }
                }
            }
            else
            {
                // An empty tvMap leaves nothing to select.
                if (tvMap.Nodes.Count > 0)
                {
                    tnPivot = tvMap.Nodes[0];
                }
                else RedNodeFound = false;
            }

            if (RedNodeFound)
            {
                // A red pivot is selected directly, with no search needed.
                if (tnPivot.BackColor == Color.Red)
                {
                    tvMap.SelectedNode = tnPivot;
                    return;
                }
                else
                {
                    TreeNode tnRetorno = FindNextRedNodeForTree(tnPivot);
                    if (tnRetorno != null)
                    {
                        tvMap.SelectedNode = tnRetorno;
                        return;
                    }
                    else
                    {
                        // The search wraps to the first root. If no root is red,
                        // FindNextRedNodeForTree returns null and assigning it clears the
                        // selection.
                        TreeNode tnFirst = tnPivot.TreeView.Nodes[0];
                        tnRetorno = tnFirst.BackColor == Color.Red ? tnFirst : FindNextRedNodeForTree(tnFirst);
                        tvMap.SelectedNode = tnRetorno;
                    }
                }

            }
        }

        /// <summary>
        /// Returns the first following sibling with a red background, or null when there is none.
        /// Only siblings are searched, not children. For roots A and B (white) and C (red),
        /// starting from A checks B, recurses from B and returns C.
        /// </summary>
        private TreeNode FindNextRedNodeForTree(TreeNode tn)
        {
            // encontrar o proximo node, pra isso: verificar se root node do path pode ter o vermelho. Pesquisa pode usar node indexes ate primeiro encontrar o nó vermelho
            bool RedNodeFound = true;
            TreeNode tnRetorno = null;
            // Every branch sets the flag to false, so the loop body runs once per call; the
            // recursion is what walks the siblings.
            while (RedNodeFound)
            {
                TreeNode tnPivot1 = tn.NextNode;
                if (tnPivot1 != null)
                {
                    if (tnPivot1.BackColor == Color.Red)
                    {
                        RedNodeFound = false;
                        tnRetorno = tnPivot1;
                    }
                    else
                    {
                        // One level of recursion is used per non-red sibling skipped, so a long
                        // run of non-red roots gives a correspondingly deep call chain.
                        tnRetorno = FindNextRedNodeForTree(tnPivot1);
                        RedNodeFound = false;
                    }
                }
                else
                {
                    tnRetorno = null;
                    RedNodeFound = false;
                }

            }
            return tnRetorno;
        }
        #endregion
    }
}
