/*
 * Handles the main window's requests for the GlobalManager: welcome-screen actions, application
 * shutdown, bulk edits to selected phrases, and glossary creation, import and export. Most
 * handlers follow the same path. They read the current selection from _CommandsViewer or
 * _glossaryExplorer, change the ICommandInfo or glossary objects directly or through m_factory and
 * m_DataFacade, then push the changed items back with AddCommandsToViewer and finish with
 * ShowProgressUILongOperationTask. m_IntendedGlossaryForNewCommand is shared state that decides
 * the glossary type used for duplication, moving and export. The import and export wizards are
 * modal forms whose events are subscribed only while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.CommandPattern;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.LogLibrary;
using System.ServiceModel;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;


namespace Cydemex.DirectAccess.UI
{
	public partial class GlobalManager
	{
	#region Application

		/// <summary>
		/// Runs the welcome screen's actions. The cast assumes the view always sends
		/// WelcomeScreenEventArgs for this event. Opening a database uses the given filename when
		/// there is one and falls back to the open dialog when there isn't.
		/// </summary>
		void _view_OnWelcomeScreenAction(object sender, ViewChangeEventArgs e)
		{
			WelcomeScreenEventArgs args = e as WelcomeScreenEventArgs;

			switch (args.ActionTypeToPerfom)
			{
				case WelcomeScreenActionTypes.OpenDatabase:

					if (!CommandHelper.IsNullOrEmpty(args.Filename))
					{
						string filename = args.Filename;
						_view.OpenFile(filename);
					}
					else
					{
						_view.RequestOpenDatabaseDialog();
					}

					break;

				case WelcomeScreenActionTypes.NewDatabase:

					_view.RequestNewDatabaseCreation(false);

					break;

				// With no document open, a new database is created with the flag set to true and
				// the handler returns. With a document already open, the import assistant is
				// opened through CreatePhrase instead.
				case WelcomeScreenActionTypes.CreateSampleDatabase:

					if (!HasOpenDocument())
					{
						_view.RequestNewDatabaseCreation(true);
						return;
					}

					CreatePhrase(null);
					
					break;

				case WelcomeScreenActionTypes.ShowVideo:

					FileSystemHelper.OpenVideoCourseRegistration();
					
					break;
			}
		}

		/// <summary>
		/// Shuts the application down in a fixed order. Background work is stopped first, then
		/// pending edits and layouts are saved, then configuration is written, the window is
		/// hidden, and finally events and the data facade are released. Setting e.Cancel aborts the
		/// close.
		/// </summary>
		void ApplicationClosingUI_ActionRequested(CancellableViewChangeEventArgs e)
		{
			Logger.Main.LogMessage("APP: Shutting down");
			Logger.Main.LogMessage("Clearing clipboard");

			// Both arguments are -1, which stops the timer so that it does not fire while the rest
			// of the shutdown runs.
			m_SafeTimer.Change(-1, -1);
			TerminateGlobalService();

			try
			{
				// Pending detail edits are committed only when a document is open. The
				// HasOpenDocument flag saved here records whether one was open at exit.
				if (HasOpenDocument())
				{
					_commandDetailsControl.CommitPendingChanges();

					if (m_ConfigurationManager.GeneralConfigInfo.ClearClipHistoryOnExit)
					{
						_clipboardControl.RemoveAll();
					}

					m_ConfigurationManager.GeneralConfigInfo.HasOpenDocument = true;
				}
				else
				{
					m_ConfigurationManager.GeneralConfigInfo.HasOpenDocument = false;
				}

				// The two layout flags guard each save, so a layout that was never loaded is not
				// written back over the stored one.
				if (_layoutLoaded)
				{
					m_GlossaryAutosuggestControl.SaveLayout();
					_autocorrectGlossaryControl.SaveLayout();
				}

				if (_layoutLoaded1)
				{
                    m_ConfigurationManager.GeneralConfigInfo.AutosuggestLayout = _commandsControl.GetGridLayout();
                    m_ConfigurationManager.GeneralConfigInfo.AutocorrectLayout = m_CommandAutocorrectViewer.GetGridLayout();
				}

				m_ExecEngine.OpenManualInputForEdit -= m_ExecEngine_OpenManualInputForEdit;
			}
			catch (DatabaseLockException ex)
			{
				DialogResult result = _view.ShowMessageUI(string.Format(GB.DatabaseLockError, ex.UserMessage), GB.CaptionError
					, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

				if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}

			_view.SaveLayoutSettings();
			// The recent files, the open document and the layout are what the next start reads.
			_view.SaveMostRecentFiles();
			SaveConfigurationChanges();
			_view.HideWindow();
			DisposeCoachmarks();

			// Set only after the window is hidden and the configuration is saved, so code that
			// checks _appClosing sees it only during the final teardown.
			_appClosing = true;

			try
			{
				// The HTML image temp folder is removed together with its contents. A failure is
				// only logged, so it never stops the shutdown.
				if (ClipboardHelper.HtmlImageTempPath != null && Directory.Exists(ClipboardHelper.HtmlImageTempPath))
				{
					//clean up html image temp folder
					Directory.Delete(ClipboardHelper.HtmlImageTempPath, true);
				}
			}
			catch (Exception ex)
			{
				Logger.Main.LogException("Coud not delete temp image path for html export", ex);
			}

			m_AbbreviationManager.StopKeystrokeDetection();

			DeregisterEvents();

			// The database is packed on a normal close and not packed when Windows itself is
			// logging off or shutting down.
			m_DataFacade.PackDatabase = !e.IsWindowsShutdown;
			
			// During a Windows logoff the stored database lock is cleared with an empty string, so
			// the next start sees the database as available.
			if (e.IsWindowsShutdown)
			{
				Logger.Main.LogMessage("Logging off Windows -> Set database as available");
				ConfigurationManager.Instance().SaveDatabaseLock(string.Empty);
			}
			
			DisposeMessaging();

			// The open database's changes are written and it is closed, as File ▸ Close does.
			UnloadDataFacade();
		}

	#endregion Application

	#region Commands
		#region Select

		/// <summary>
		/// Routes select-all through a CommandDispatcher, the same pattern the rename and move
		/// handlers use.
		/// </summary>
		void _view_OnCommandSelectAll(object sender, ViewChangeEventArgs e)
		{
			ICommandDispatcher commandSelectAll = new CommandDispatcher(new TargetNoParam(_CommandsViewer.SelectAll));

			commandSelectAll.Execute();
		}

		#endregion Select

	#region Duplicate

		/// <summary>
		/// User presses F8 key or chooses "Create duplicates" in context menu 
		/// while in grid to create one or several command duplicates
		/// </summary>
		void _view_OnCommandDuplicate(object sender, ViewChangeEventArgs e)
		{
			// Pending detail edits are committed only for autosuggest glossaries, so the
			// duplicates copy the latest text.
			if (m_IntendedGlossaryForNewCommand.GlossaryType == (int)GlossaryTypes.Autosuggest)
			{
				_commandDetailsControl.CommitPendingChanges();
			}

			List<ICommandInfo> commands = _CommandsViewer.GetSelectedItems();

			List<ICommandInfo> targetCommands = m_factory.DuplicateCommands(commands);

			_CommandsViewer.StartUpdate();

			m_factory.AddCommandsToGlossary(m_IntendedGlossaryForNewCommand, targetCommands);

			// With more than 10 source phrases the progress UI is shown. For example, duplicating
			// 11 phrases shows it and duplicating 10 does not.
			bool showProgressUI = commands.Count > 10;

			ShowProgressUILongOperationTask(showProgressUI, GB.AddProgressOperationDisplayText, GB.AddProgressOperationTitle);

			_CommandsViewer.EndUpdate();

			AddCommandsToViewer(targetCommands);
		}

		#endregion Duplicate

	#region Delete

		/// <summary>
		/// Both delete handlers call deleteSelectedCommand. This one passes false, and the other
		/// relies on the method's default argument.
		/// </summary>
		void _view_OnCommandDeleteSelected(object sender, ViewChangeEventArgs e)
		{
			deleteSelectedCommand(false);
		}

		void DeleteCommand_ActionRequested(object sender, ViewChangeEventArgs e)
		{
			deleteSelectedCommand();
		}

	#endregion Delete

	#region IconPicker

		/// <summary>
		/// Cancelling the icon picker returns before anything changes. The focused phrase is
		/// checked only after that.
		/// </summary>
		void _view_OnCommandChangeIcon(object sender, ViewChangeEventArgs e)
		{
			System.Drawing.Icon pickedIcon = _view.OpenIconPicker();

			if (pickedIcon == null)
			{
				return;
			}

			Bitmap bitmap = pickedIcon.ToBitmap();

			ICommandInfo commandInfo = _CommandsViewer.GetFocusedtem();
			if (commandInfo == null)
			{
				return;
			}

			// The bitmap is registered to get an image list index for display. It is also stored
			// on the phrase as PNG bytes, so the icon is saved with the phrase itself.
			int index = AddIcon(bitmap);

			commandInfo.ImageIndex = index;

			using (MemoryStream storeBitmap = new MemoryStream())
			{
				bitmap.Save(storeBitmap, System.Drawing.Imaging.ImageFormat.Png);
				// The stream is rewound to 0 because Save leaves its position at the end. Without
				// this, Read would copy nothing into the buffer.
				storeBitmap.Position = 0;
				byte[] bitmapData = new byte[storeBitmap.Length];
				storeBitmap.Read(bitmapData, 0, (int)storeBitmap.Length);

				commandInfo.Icon = bitmapData;
			}

			ShowProgressUILongOperationTask(false, GB.RemoveIconProgressOperation, string.Empty);
		}

		#endregion IconPicker

	#region Expansion type

		/// <summary>
		/// Resets the icon of each selected phrase and then asks UpdateIconForExpansion for an icon
		/// that matches its expansion text. A valid result sets that image index, otherwise the
		/// default icon stays.
		/// </summary>
		void _view_OnCommandResetIcon(object sender, ViewChangeEventArgs e)
		{
			try
			{
				Logger.Main.LogMessage("User changes type of selected commands");

				List<ICommandInfo> selectedCommands = _CommandsViewer.GetSelectedItems();

				// The first visible row is saved before the viewer is refilled and restored
				// afterwards, so the grid keeps its scroll position. The other bulk handlers use
				// the same pattern.
				int firstRowIndex = _CommandsViewer.GetFirstRowIndex();

				foreach (ICommandInfo commandInfo in selectedCommands)
				{
					commandInfo.ResetIconToDefault();

					IconChangeEventArgs args = new IconChangeEventArgs();
					args.Expansion = commandInfo.Expansion;

					UpdateIconForExpansion(args);

					if (args.IsValid)
					{
						commandInfo.ImageIndex = args.ImageIndex;
					}
					else
					{
						commandInfo.ResetIconToDefault();
					}
				}

				AddCommandsToViewer(selectedCommands);
				_CommandsViewer.SetFirstRowIndex(firstRowIndex);
			}
			catch (Exception ex)
			{
				Logger.Main.LogException("Unexpected exception during icon assignment", ex);
			}

			ShowProgressUILongOperationTask(false, GB.AutomaticIconAssignmentProgressDisplayText, string.Empty);
		}

		#endregion Expansion type

		#region Other
		#region Last executed command

		/// <summary>
		/// Opens the last executed phrase in the editor. When there is none, a warning message is
		/// shown instead.
		/// </summary>
		void _view_OnCommandEditLast(object sender, ViewChangeEventArgs e)
		{
			ICommandInfo lastCommand = GetLastExecutedCommand();

			if (lastCommand != null)
			{
				EditCommand(lastCommand, true, false, null);
				return;
			}

			_view.ShowMessage(GB.LastExecutedCommandNoInfo, "Last executed phrase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		#endregion Last executed command

		#region Instant confirmation

		void _view_OnCommandInstantExecution(object sender, ViewChangeEventArgs e)
		{
			if (_CommandsViewer == null)
			{
				return;
			}

			ICommandInfo focusedCommand = _CommandsViewer.GetFocusedtem();

			if (focusedCommand == null)
			{
				return;
			}

			// The new value is the inverse of the focused phrase's value and is applied to every
			// selected phrase. A mixed selection therefore ends up uniform. For example, if the
			// focused phrase is on, all selected phrases are switched off.
			bool instantConfirmation = !focusedCommand.InstantConfirmation;

			List<ICommandInfo> selectedCommands = _CommandsViewer.GetSelectedItems();

			_CommandsViewer.StartUpdate();

			int firstRowIndex = _CommandsViewer.GetFirstRowIndex();

			bool showProgressUI = selectedCommands.Count > NUM_SMART_TEXTS_PROGRESS_UI_THRESHOLD;

			try
			{
				foreach (ICommandInfo commandInfo in selectedCommands)
				{
					commandInfo.InstantConfirmation = instantConfirmation;
				}
			}
			finally
			{
				// EndUpdate sits in finally so the viewer leaves update mode even if setting a
				// property throws.
				_CommandsViewer.EndUpdate();
			}

			AddCommandsToViewer(selectedCommands);
			_CommandsViewer.SetFirstRowIndex(firstRowIndex);

			ShowProgressUILongOperationTask(showProgressUI, "Changing instant confirmation", "Updating phrases");
		}

		#endregion Instant confirmation

		#region Create Shortcut

		/// <summary>
		/// Clears the shortcut of every selected phrase by setting it to an empty string.
		/// </summary>
		void _view_OnCommandClearShort(object sender, ViewChangeEventArgs e)
		{
			List<ICommandInfo> selectedCommands = _CommandsViewer.GetSelectedItems();

			_CommandsViewer.StartUpdate();

			int firstRowIndex = _CommandsViewer.GetFirstRowIndex();

			bool showProgressUI = selectedCommands.Count > NUM_SMART_TEXTS_PROGRESS_UI_THRESHOLD;

			try
			{
				foreach (ICommandInfo commandInfo in selectedCommands)
				{
					commandInfo.Short = string.Empty;
				}
			}
			finally
			{
				_CommandsViewer.EndUpdate();
			}

			AddCommandsToViewer(selectedCommands);
			_CommandsViewer.SetFirstRowIndex(firstRowIndex);

			ShowProgressUILongOperationTask(showProgressUI, "Removing shortcuts", "Updating phrases");
		}

		void _view_OnCommandAssignDefaultShort(object sender, ViewChangeEventArgs e)
		{
			List<ICommandInfo> selectedCommands = _CommandsViewer.GetSelectedItems();

			_CommandsViewer.StartUpdate();

			int firstRowIndex = _CommandsViewer.GetFirstRowIndex();

			bool showProgressUI = selectedCommands.Count > NUM_SMART_TEXTS_PROGRESS_UI_THRESHOLD;

			try
			{
				foreach (ICommandInfo commandInfo in selectedCommands)
				{
					// The shortcut source falls back in three steps: the phrase's Hint, then a
					// hint derived from the plain-text expansion, then the plain-text expansion
					// itself when both are empty.
					string shortSource = !CommandHelper.IsNullOrEmpty(commandInfo.Hint) ? commandInfo.Hint : GetDefaultHint(commandInfo.ExpansionInPlainText);

					if (CommandHelper.IsNullOrEmpty(shortSource))
					{
						shortSource = commandInfo.ExpansionInPlainText;
					}

					commandInfo.Short = Command.GetDefaultShort(shortSource);
				}
			}
			finally
			{
				_CommandsViewer.EndUpdate();
			}

			AddCommandsToViewer(selectedCommands);
			_CommandsViewer.SetFirstRowIndex(firstRowIndex);

			ShowProgressUILongOperationTask(showProgressUI, "Creating shortcuts", "Updating phrases");
		}

		#endregion Create Shortcut

		#region type command

		/// <summary>
		/// Inserts the given text into the phrase details editor.
		/// </summary>
		void TypeTextDelayed_ActionRequested(string textToType)
		{
			_commandDetailsControl.InsertText(textToType);
		}

		#endregion type command

		#region Show content

		/// <summary>
		/// Creates a glossary of the currently selected type with an empty name. The returned
		/// glossary is not used in this handler.
		/// </summary>
		void ShowContent_ActionRequested(object sender, ViewChangeEventArgs e)
		{
			GlossaryTypes glossaryType = _glossaryExplorer.SelectedGlossaryType;

			IGlossary glossary = CreateGlossary(glossaryType, string.Empty, true);
		}

		#endregion Show content
		#region command's instant move up/down

		void _view_OnGlossaryMoveDown(object sender, ViewChangeEventArgs e)
		{
			ICommandDispatcher commandDown = new CommandDispatcher(new TargetNoParam(_glossaryExplorer.MoveDown));
			
			commandDown.Execute();
			
			// After the explorer moves the glossary, OnCommandPriorityChanged runs so that the
			// priority change is picked up.
			OnCommandPriorityChanged();
		}

		void _view_OnGlossaryMoveUp(object sender, ViewChangeEventArgs e)
		{
			ICommandDispatcher commandUp = new CommandDispatcher(new TargetNoParam(_glossaryExplorer.MoveUp));
			
			commandUp.Execute();

			OnCommandPriorityChanged();
		}

		#endregion command's instant move up/down

		#endregion Other
	#endregion Commands

	#region Glossaries
		#region Glossary Copy, Move

		/// <summary>
		/// Moves the selected phrases from the current intended glossary into the glossary named by
		/// e.DestinationGlossaryId. Both glossaries are cast to DataLayer.Glossary.
		/// </summary>
		private void _view_OnCommandMoveToGlossary(object sender, GlossaryMoveEventArgs e)
		{
			DataLayer.Glossary targetGlossaryRoot = m_DataFacade.GetGlossaryById(e.DestinationGlossaryId) as DataLayer.Glossary;

			List<ICommandInfo> selectedCommands = _CommandsViewer.GetSelectedItems();

			DataLayer.Glossary sourceGlossaryRoot = m_IntendedGlossaryForNewCommand as DataLayer.Glossary;

			moveCommandToGlossary(sourceGlossaryRoot, targetGlossaryRoot, selectedCommands);
		}

		/// <summary>
		/// Fills the event with glossaries of the selected type, plus top-level glossaries of the
		/// other type, for the move and copy menus.
		/// </summary>
		private void _view_OnGlossaryListRequest(object sender, GlossariesEventArgs e)
		{
			List<DataLayer.Glossary> glossaries = GetGlossaries(_glossaryExplorer.SelectedGlossaryType, false).ToList();

			if (e.OnlyTopLevelGlossaries)
			{
				glossaries = glossaries.Where(g => g.Parent == null).ToList();
			}

			e.Glossaries.AddRange(glossaries);

			// the glossaries provided should not contain the same glossary, if its in edit mode
			if (e.ExcludeCurrentTopGlossary && m_IntendedGlossaryForNewCommand != null)
			{
				// Only a group's parent is removed. A top-level glossary that is in edit mode
				// stays in the list.
				if (m_IntendedGlossaryForNewCommand.IsGroup)
				{
					if (m_IntendedGlossaryForNewCommand.Parent != null)
					{
						e.Glossaries.Remove(m_IntendedGlossaryForNewCommand.Parent);
					}
				}
			}

			// Any type other than Autocorrect maps to Autocorrect, and Autocorrect maps to
			// Autosuggest.
			GlossaryTypes otherGlossarytype = _glossaryExplorer.SelectedGlossaryType == GlossaryTypes.Autocorrect ? GlossaryTypes.Autosuggest : GlossaryTypes.Autocorrect;

			List<DataLayer.Glossary> otherTypGlossaries = GetGlossaries(otherGlossarytype, false).ToList();

			otherTypGlossaries = otherTypGlossaries.Where(g => g.Parent == null).ToList();

			e.OtherTypeGlossaries.AddRange(otherTypGlossaries);
		}

		#endregion Glossary Copy, Move
		#region Rename

		void _view_OnGlossaryRename(object sender, ViewChangeEventArgs e)
		{
			ICommandDispatcher commandRename = new CommandDispatcher(new TargetNoParam(_glossaryExplorer.Rename));

			commandRename.Execute();
		}

		#endregion Rename
		#region Icon Picker

		void GlossaryPickIconRequested(object sender, ViewChangeEventArgs e)
		{
			GlossaryIconPickRequested();
		}

		void GlossaryPickIconMenuRequested(object sender, ViewChangeEventArgs e)
		{
			GlossaryIconPickRequested();
		}

		#endregion Icon Picker
		#region Glossaries new

		/// <summary>
		/// Creates a standard phrase only when a document is open and the explorer shows
		/// autocorrect glossaries.
		/// </summary>
		void _view_NewAutocorrectRequested(object sender, ViewChangeEventArgs e)
		{
			if (HasOpenDocument())
			{
				if (_glossaryExplorer != null)
				{
					if (_glossaryExplorer.SelectedGlossaryType == GlossaryTypes.Autocorrect)
					{
						CreateCommand(PhraseCreationTypes.Standard);
					}
				}
			}
		}

		/// <summary>
		/// Creates a phrase only when the explorer shows autosuggest glossaries. The creation mode
		/// comes from the CommandNewPhraseEventArgs.
		/// </summary>
		void _view_OnCommandNewAutocorrect(object sender, ViewChangeEventArgs e)
		{
			if (HasOpenDocument() && _glossaryExplorer != null)
			{
				if (_glossaryExplorer.SelectedGlossaryType == GlossaryTypes.Autosuggest)
				{
					CommandNewPhraseEventArgs args = e as CommandNewPhraseEventArgs;

					CreateCommand(args.Operation);
				}
			}
		}

		/// <summary>
		/// Shows the quick phrase import dialog and disposes the form in finally, even if showing
		/// it throws.
		/// </summary>
		void _view_OnCommandMultiphraseCreation(object sender, ViewChangeEventArgs e)
		{
			Form form = _view.GetForm(ApplicationForm.QuickPhraseImport);

			try
			{
				_view.ShowStandardDialogForm(form);
			}
			finally
			{
				if (form != null)
				{
					form.Dispose();
				}
			}
		}
		
		/// <summary>
		/// user selects "new group menu"
		/// </summary>
		void _view_OnGlossaryNew(object sender, ViewChangeEventArgs e)
		{
			CreateGlossary(false);
		}

		/// <summary>
		/// Creates a group of the selected glossary type with an empty name. The returned group is
		/// not used here.
		/// </summary>
		void _view_OnGlossaryGroupNew(object sender, ViewChangeEventArgs e)
		{
			GlossaryTypes glossaryType = _glossaryExplorer.SelectedGlossaryType;

			IGlossary group = CreateGroup(glossaryType, string.Empty, true);
		}

		/// <summary>
		/// Args that are not CommandNewPhraseEventArgs fall back to PhraseCreationTypes.None.
		/// </summary>
		void _view_OnCommandNewAutosuggest(object sender, ViewChangeEventArgs e)
		{
			CommandNewPhraseEventArgs args = e as CommandNewPhraseEventArgs;
			CreateCommand(args != null ? args.Operation : PhraseCreationTypes.None);
		}

		/// <summary>
		/// used when importing commands via the command import assistant
		/// </summary>
		void _view_OnGlossaryImport(object sender, ViewChangeEventArgs e)
		{
			CreatePhrase(null);
		}

		/// <summary>
		/// used when importing commands via the command import assistant
		/// </summary>
		private bool CreatePhrase(string textContent = null)
		{
			// dont create a phrase if there is no glossary to add the phrase to
			if (!HasOpenDocument())
			{
				_view.ShowMessageUI(
					string.Format(GB.ImportCommandsErrorNoGlossaryFormatString, textContent),
					GB.CaptionError,
					 MessageBoxButtons.OK,
					 MessageBoxIcon.Warning);

				return false;
			}

			Form form = _view.GetForm(ApplicationForm.WizardImport);

			try
			{
				_aphrenceImportAssisant = new WizardImportManager(form as IFormWizardImport);

				// Only top-level glossaries, those with no parent, are offered as import
				// destinations.
				List<IGlossary> destinations = m_DataFacade.GetGlossaries().ToList().Where(x => x.Parent == null).Cast<IGlossary>().ToList();

				_aphrenceImportAssisant.SetupImportForm(textContent, m_ImageManager.CommandsPictures, destinations);

				// The imported data reaches ConvertAphrenceToCommands through this event while the
				// modal dialog is open. The handler is removed and the field cleared once the
				// dialog returns.
				_aphrenceImportAssisant.ImportCommands += new EventHandler<CommandImportDataEventArgs>(ConvertAphrenceToCommands);

				_aphrenceImportAssisant.ReadIcons += new EventHandler<CommandDataEventArgs>(_aphrenceImportAssisant_ReadIcons);

				DialogResult result = _view.ShowStandardDialogForm(form);

				_aphrenceImportAssisant.ImportCommands -= ConvertAphrenceToCommands;

				_aphrenceImportAssisant = null;
			}
			finally
			{
				if (form != null)
				{
					form.Dispose();
				}
			}

			return true;
		}

		/// <summary>
		/// Applies the wizard's import list. An entry with a TargetGlossary is merged into that
		/// existing glossary, and the temporary CurrentGlossary is then deleted. An entry without a
		/// target is enabled and added as a new glossary.
		/// </summary>
		private void ConvertAphrenceToCommands(object sender, CommandImportDataEventArgs e)
		{
			List<GlossariesToImportData> importData = e.GlossariesToImport;

			if (_CommandsViewer != null)
			{
				// The viewer's data source is detached before the bulk changes and reattached by
				// RefreshCommandsViewer at the end.
				_CommandsViewer.DetachDatasource();
			}

			GlossaryTypes glossaryTypeFromImportXml;

			IGlossary glossaryToSaveTo = null;

			try
			{
				BeginListViewDataSourceUpdate();
				
				// The glossary type is taken from the first entry only. It is used later to switch
				// the view when exactly one glossary is imported.
				glossaryTypeFromImportXml = (GlossaryTypes)importData[0].CurrentGlossary.GlossaryType;

				foreach (GlossariesToImportData singleImportData in importData)
				{
					// Reset for each entry, so the glossary focused afterwards is the one chosen
					// for the last entry in the list.
					glossaryToSaveTo = null;

					if (singleImportData == null)
					{
						continue;
					}

					if (singleImportData.TargetGlossary != null)
					{
						// DeleteAllOld merges the imported glossary into the target. Explorer
						// counts are refreshed only when the merge returns at least one glossary.
						List<IGlossary> importCommands = MergeGlossaries(singleImportData.TargetGlossary, singleImportData.CurrentGlossary, GlossaryMergeTypes.DeleteAllOld);

						if (importCommands != null && importCommands.Count > 0)
						{
							RefreshExplorerCommandCount(singleImportData.TargetGlossary, importCommands);
						}

						// The glossary becomes the focus candidate when it is the only import, or
						// when its type matches the type shown in the explorer.
						if ((importData.Count == 1) || ((int)_glossaryExplorer.SelectedGlossaryType == singleImportData.TargetGlossary.GlossaryType))
						{
							glossaryToSaveTo = singleImportData.TargetGlossary;
						}

						m_DataFacade.DeleteGlossaries(new List<IGlossary> { singleImportData.CurrentGlossary });
					}
					else
					{
						singleImportData.CurrentGlossary.IsEnabled = true;

						AddGlossary(singleImportData.CurrentGlossary);

						if ((importData.Count == 1) || ((int)_glossaryExplorer.SelectedGlossaryType == singleImportData.CurrentGlossary.GlossaryType))
						{
							glossaryToSaveTo = singleImportData.CurrentGlossary;
						}

						AddGroupToExplorer(new List<IGlossary> { singleImportData.CurrentGlossary });
					}

					// A linked import with a source file records the link on the target or on the
					// new glossary. In every other case the entry's Linked flag is cleared.
					if (singleImportData.Linked)
					{
						if (!CommandHelper.IsNullOrEmpty(singleImportData.SourceFilename))
						{
							SetGlossaryFileLinkStatus(singleImportData.TargetGlossary ?? singleImportData.CurrentGlossary, singleImportData.SourceFilename);
							continue;
						}
					}

					singleImportData.Linked = false;
				}

				// The progress UI is always shown for an import. EndListViewDataSourceUpdate runs
				// in finally, so it also runs if the import throws.
				ShowProgressUILongOperationTask(true, GB.ImportingCommandsProgressOperation, GB.ProgressFinishingImportingCommands);
			}
			finally
			{
				EndListViewDataSourceUpdate();
			}

			if (importData.Count == 1)
			{
				_view.ChangeGlossaryView(glossaryTypeFromImportXml, false);
			}

			if (glossaryToSaveTo != null)
			{
				_glossaryExplorer.UpdateSelection();
				_glossaryExplorer.SetFocusedItem(glossaryToSaveTo);
			}

			RefreshCommandsViewer();
		}

		/// <summary>
		/// Export as simple plain text
		/// </summary>
		void _view_OnGlossaryExport(object sender, ViewChangeEventArgs e)
		{
			ExportSimpleTextGlossary();
		}
		
		/// <summary>
		/// Prepares the export wizard from the explorer selection. DataExporting is subscribed only
		/// while the modal dialog is open.
		/// </summary>
		private void ExportSimpleTextGlossary()
		{
			using (Form form = _view.GetForm(ApplicationForm.WizardExport))
			{
				IFormWizardExport wizExport = form as IFormWizardExport;

				List<IGlossary> selectedGlossaries = _glossaryExplorer.SelectedGlossaries();

				// When the first selected item is a group, the name shown is that group's own name
				// if it is the only selection, and otherwise its parent's name.
				if (selectedGlossaries[0].IsGroup)
				{
					string categoryName = selectedGlossaries.Count == 1 ? selectedGlossaries[0].GlossaryName : selectedGlossaries[0].Parent.GlossaryName;

					wizExport.SelectedGlossaryName = categoryName;
					wizExport.IsGroupSelection = true;
				}
				else
				{
					if (_glossaryExplorer.SelectedGlossaries().Count == 1)
					{
						if (!_glossaryExplorer.SelectedGlossaries()[0].IsGroup)
						{
							wizExport.SelectedGlossaryName = _glossaryExplorer.SelectedGlossaries()[0].GlossaryName;
						}
					}
				}

				wizExport.SelectedCommands = _CommandsViewer.GetSelectedItems().Count;
				wizExport.NumSelectedGlossaries = _glossaryExplorer.SelectedGlossaries().Count;
				wizExport.DataExporting += wizExport_DataExporting;
				_view.ShowStandardDialogForm(form);
				wizExport.DataExporting -= wizExport_DataExporting;
			}
		}

		/// <summary>
		/// Exports the current selection, then shows a success message. An
		/// ExportOperationAbortException from the overwrite check is only logged, and no message is
		/// shown.
		/// </summary>
		void wizExport_DataExporting(object sender, DataExportEventArgs e)
		{
			List<IGlossary> glossaries = _glossaryExplorer.SelectedGlossaries();
			List<ICommandInfo> commands = _CommandsViewer.GetSelectedItems();
			try
			{
				DoExport(glossaries, commands, e);
				_view.ShowMessageUI(string.Format(GB.ExportSuccess, e.Target), GB.ExportSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (ExportOperationAbortException ex)
			{
				Logger.Main.LogException("User aborted export to file", ex);
			}
		}

		/// <summary>
		/// Marks the glossary as linked to the file with MergeOldUpdateDuplicates mode and an
		/// up-to-date status. LastUpdate is taken from the file's last write time.
		/// </summary>
		private void SetGlossaryFileLinkStatus(IGlossary glossary, string targetFilename)
		{
			glossary.IsLinked = true;
			glossary.LinkedFilename = targetFilename;

			System.IO.FileInfo file = new FileInfo(targetFilename);

			glossary.LinkMergeMode = (short)LinkedGlossaryMergeTypes.MergeOldUpdateDuplicates;
			glossary.LinkedStatus = LinkedGlossaryStatusTypes.Uptodate;
			glossary.LastUpdate = file.LastWriteTime;

			_view.UpdateFocusedGlossaryLinkStatus(glossary);
		}

		/// <summary>
		/// Asks only about the first existing file. Yes stops the loop and returns true without
		/// checking later files. No throws ExportOperationAbortException. For example, with three
		/// files where only the second exists, answering Yes exports all three.
		/// </summary>
		bool CheckOverwriteFile(List<string> filenames)
		{
			bool result = true;
			bool showSingleMessage = filenames.Count == 1;

			foreach (string filename in filenames)
			{
				if (File.Exists(filename))
				{
					string messageTextTemplate;

					if (showSingleMessage)
					{
						messageTextTemplate = GB.OverwriteExistingFileMessageTextSingle;
					}
					else
					{
						messageTextTemplate = GB.OverwriteExistingFileMessageText;
					}

					string decissionText = string.Format(messageTextTemplate, filename);
					DialogResult decission = _view.ShowMessageUI(decissionText, GB.OverwriteExistingFileMessageTextTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (decission == DialogResult.Yes)
					{
						break;
					}
					else
					{
						result = false;
						break;
					}
				}
			}

			if (!result)
			{
				throw new ExportOperationAbortException();
			}

			return result;
		}

		/// <summary>
		/// Picks an export path from three settings: the CSV flag, whether phrases or glossaries
		/// are exported, and whether a group or one or more glossaries are selected. The glossary
		/// type always comes from m_IntendedGlossaryForNewCommand.
		/// </summary>
		private void DoExport(List<IGlossary> selectedTopLevelGlossaries, List<ICommandInfo> commandsFromCommandsViewer, DataExportEventArgs args)
		{
			GlossaryConverter converter = new GlossaryConverter();

			GlossaryTypes glossaryType = (GlossaryTypes)m_IntendedGlossaryForNewCommand.GlossaryType;

			char[] invalidFilenameChars = System.IO.Path.GetInvalidFileNameChars();

			List<string> checkOverwrite = new List<string>
			{
				args.Target
			};
			List<IGlossary> glossaries;

			if (!args.ExportAsCsv)
			{
				if (args.ElementTypeToExport == ExportTypes.Commands)
				{
					if (CheckOverwriteFile(checkOverwrite))
					{
						converter.ExportSingleElement(null, glossaryType, commandsFromCommandsViewer, args.Target);
					}
				}
				else // must be Glossaries if () above  is false
				{
					// A group selection exports the selected groups under their common parent into
					// the single target file.
					if (selectedTopLevelGlossaries[0].IsGroup)
					{
						glossaries = selectedTopLevelGlossaries;

						DataLayer.Glossary selectedGroup = selectedTopLevelGlossaries[0].Parent;

						if (CheckOverwriteFile(checkOverwrite))
						{
							converter.ExportSingleElement(selectedGroup, glossaryType, null, args.Target, glossaries);
						}
					}
					else
					{
						if (selectedTopLevelGlossaries.Count == 1)
						{
							if (!selectedTopLevelGlossaries[0].IsGroup)
							{
								// SINGLE category export
								if (CheckOverwriteFile(checkOverwrite))
								{
									converter.ExportSingleElement(selectedTopLevelGlossaries[0], glossaryType, null, args.Target);

									// The link to the exported file is recorded only for a single
									// glossary, outside the standard edition, and only when the
									// wizard asked for linking.
									if (!Start.IsStandardEditionCached() && args.IsLinked)
									{
										SetGlossaryFileLinkStatus(selectedTopLevelGlossaries[0], args.Target);
										_glossaryExplorer.UpdateSelection();
									}
								}
							}
						}
						else
						{
							// With several glossaries selected, args.Target is used as a folder
							// and each glossary gets its own file. All file names are built first,
							// so one overwrite prompt covers the whole set.
							List<string> checkOverwriteAll = new List<string>();

							// make sure that underscore glossaray will not have invalid file names
							foreach (IGlossary glossary in selectedTopLevelGlossaries)
							{
								// Each invalid filename character is replaced with an underscore.
								// For example, a glossary named "Sales/Q1" becomes "Sales_Q1.xml"
								// inside the target folder.
								string filename = glossary.GlossaryName + ".xml";

								foreach (char invalidChar in invalidFilenameChars)
								{
									filename = filename.Replace(invalidChar, '_');
								}

								string fullPath = Path.Combine(args.Target, filename);

								checkOverwriteAll.Add(fullPath);
							}

							if (CheckOverwriteFile(checkOverwriteAll))
							{
								// MULTIPLE category export
								foreach (IGlossary glossary in selectedTopLevelGlossaries)
								{
									string filename = glossary.GlossaryName + ".xml";

									foreach (char invalidChar in invalidFilenameChars)
									{
										filename = filename.Replace(invalidChar, '_');
									}

									string fullPath = Path.Combine(args.Target, filename);

									converter.ExportSingleElement(glossary, glossaryType, null, fullPath);
								}
							}
						}
					}
				}
			}
			else
			{
				// CSV export writes one file. A group selection exports its parent glossary
				// limited to the selected groups, and otherwise the first selected glossary is
				// exported.
				if (selectedTopLevelGlossaries[0].IsGroup)
				{
					IGlossary categoryToExport = selectedTopLevelGlossaries[0].Parent;

					if (CheckOverwriteFile(checkOverwrite))
					{
						ExportGlossaryToCSVFile(categoryToExport, commandsFromCommandsViewer, args.ElementTypeToExport, args.Target, selectedTopLevelGlossaries);
					}
				}
				else
				{
					if (CheckOverwriteFile(checkOverwrite))
					{
						ExportGlossaryToCSVFile(selectedTopLevelGlossaries[0], commandsFromCommandsViewer, args.ElementTypeToExport, args.Target, null);
					}
				}
			}

			ShowProgressUILongOperationTask(false, GB.ToXMLProgressOperation, GB.FinishingProgressOperationText);
		}

		#endregion Glossaries new
	#endregion Glossaries
	}
}
