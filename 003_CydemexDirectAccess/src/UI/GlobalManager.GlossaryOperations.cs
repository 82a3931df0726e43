/*
 * Glossary and command editing for the main manager: it deletes glossaries, groups and commands,
 * creates glossaries and groups, moves commands and groups between glossaries, and builds new
 * commands from dropped files or clipboard text. Creation paths add items to m_glossaries when the
 * explorer already shows the target glossary type, and otherwise to a list fetched with
 * GetGlossariesByType. New commands go to an explicit destination or, when none is given, to
 * m_IntendedGlossaryForNewCommand, which connectGlossaryToAutosuggest fills in and which callers
 * must check for null afterwards. Deletions run inside suspend/resume or start/end update pairs
 * held open by finally blocks, and deleteCommands is the single point where commands are removed,
 * undo is recorded and the repeat marker is cleared.
 */
namespace Cydemex.DirectAccess.UI
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using DevExpress.XtraGrid.Views.Grid;

	using Cydemex.DirectAccess.Abbreviation;
	using Cydemex.DirectAccess.DataLayer;
	using Cydemex.DirectAccess.Execution;
	using Cydemex.DirectAccess.Execution.Macro;
	using Cydemex.DirectAccess.Helpers;
	using Cydemex.DirectAccess.UI.Forms;
	using Cydemex.DirectAccess.UI.Glossary;
	using Cydemex.DirectAccess.UI.CommandViewer;

	using LogLibrary;

	using Cydemex.DirectAccess.Configuration;
	using Cydemex.DirectAccess.Configuration.Keyboard;
	using System.Linq;
	using DevExpress.Utils;

	using DevExpress.XtraBars;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraEditors;

	public partial class GlobalManager
	{

		#region Methods


		#region Lot head operations



		/// <summary>
		/// Deletes one glossary picked elsewhere: its groups are collected, its own commands are
		/// removed through deleteCommands, and the groups' IDs are then passed to the control
		/// matching the glossary's type. A group passed in does nothing, because groups cannot own
		/// groups.
		/// </summary>
		private void deleteSelectedGlossary(IGlossary glossaryToDelete)
		{
			var commands = new List<ICommandInfo>();
			var lGlossariesToDelete = new List<IGlossary>();
			// groups can't have groups
			if(!glossaryToDelete.IsGroup)
			{
				// Only the groups are queued here, so the ID list sent to DeleteGlossaries holds
				// the glossary's groups.
				if(glossaryToDelete.Groups.Count > 0)
					lGlossariesToDelete.AddRange(glossaryToDelete.Groups);

				commands.AddRange(glossaryToDelete.Commands);

				// for commands who have it as group
				removeGroupsFromCommands(lGlossariesToDelete.Where(glossary => glossary.IsGroup).ToList());

				// Commands are deleted before the glossaries so undo is recorded and the viewer is
				// updated while the commands still exist.
				deleteCommands(commands);

				// Any glossary that is not autosuggest goes to the autocorrect control.
				var ctrlGlossary = glossaryToDelete.IsAutosuggest() ? m_GlossaryAutosuggestControl : _autocorrectGlossaryControl;
				try
				{
					// Suspended so the control does not react to each removal one at a time; the
					// finally block resumes it even if the delete throws.
					ctrlGlossary.SuspendNotifications();
					ctrlGlossary.DeleteGlossaries(lGlossariesToDelete.Select(glossary => glossary.GlossaryId).ToList());
				}
				finally
				{
					ctrlGlossary.ResumeNotifications();
				}
			}
		}
		/// <summary>
		/// Will access business object to delete selected glossaries, no phrases, sub-groups will be deleted
		/// </summary>
		private void deleteSelectedGlossaries()
		{
			var deleteConfirmed = true;
			// Returns quietly when nothing is selected or the explorer gives back null.
			var selectedGlossaries = _glossaryExplorer.SelectedGlossaries();

			if(selectedGlossaries == null || selectedGlossaries.Count == 0)
				return;

			String confirmMessage;
			// The first selected item decides both the message wording and which branch runs
			// below, so a mixed selection is handled as if all items were of that kind.
			var isSelectedGlossaryGroup = selectedGlossaries[0].IsGroup;

			// A single item gets a message naming it, for example the group template filled with
			// that group's name; several items get a fixed plural text.
			if(selectedGlossaries.Count == 1)
			{
				var multipleMessagesTemplate = isSelectedGlossaryGroup ? GUIStrings.DeleteGroupConfirm :
				                                                         GUIStrings.DeleteGlossaryConfirm;
				confirmMessage = String.Format(multipleMessagesTemplate, selectedGlossaries[0].GlossaryName);
			}
			else
				confirmMessage = isSelectedGlossaryGroup ? GUIStrings.DeleteGroupsConfirm : GUIStrings.DeleteGlossariesConfirm;

			var answer = _view.ShowMessageUI(confirmMessage,
			                                   GUIStrings.ConfirmDelete,
			                                   MessageBoxButtons.YesNo,
			                                   MessageBoxIcon.Warning);
			// Only an explicit No cancels; any other answer goes ahead with the delete.
			if(answer == DialogResult.No)
				deleteConfirmed = false;

			if(!deleteConfirmed)
				return;

			var commands = new List<ICommandInfo>();
			var lGlossariesToDelete = new List<IGlossary>();

			// Explorer notifications stay suspended until the finally block, so the tree updates
			// once after all removals.
			var ctrlGlossary = _glossaryExplorer;
			ctrlGlossary.SuspendNotifications();
			try
			{
				// For glossaries, each one's groups are queued ahead of the glossaries themselves
				// and the command list stays empty, so deleteCommands receives no commands on this
				// path.
				if(!isSelectedGlossaryGroup)
				{
					foreach(var glossary in selectedGlossaries)
					{
						if(glossary.Groups.Count > 0)
							lGlossariesToDelete.AddRange(glossary.Groups);
					}
					lGlossariesToDelete.AddRange(selectedGlossaries);
				}
				else
				{
					// For groups, the groups are deleted along with every command listed in them.
					lGlossariesToDelete.AddRange(selectedGlossaries);
					foreach(var glossary in selectedGlossaries)
					{
						commands.AddRange(glossary.CommandsInGroup); 
					}
				}

				Logger.Main.LogMessage("Delete selected glossaries will affect the following commands");

				// Only groups are passed on, so commands keep their glossary but lose any
				// reference to a group being deleted.
				removeGroupsFromCommands(lGlossariesToDelete.Where(glossary => glossary.IsGroup).ToList());

				// remove all the afected commands from the viewer
				deleteCommands(commands);

				// request glossaries to be removed from the data layer

				_glossaryExplorer.DeleteGlossaries(lGlossariesToDelete.Select(glossary => glossary.GlossaryId).ToList());
			}
			finally
			{
				ctrlGlossary.ResumeNotifications();
			}

			// Passes true, the value deleteSelectedCommand passes when more than LOTSCOUNT
			// commands are removed, to choose between the two messages.
			showMessageOnUI(true, GUIStrings.RemovedGlossary, GUIStrings.RemovedGlossariesAndCommands);
		}

		/// <summary>
		/// Adds a glossary and its groups to the list for the glossary's type, ranked after every
		/// glossary already there.
		/// </summary>
		private void createGlossaryLot(IGlossary destGlossary)
		{
			UowWrappingBindingList<DataLayer.Glossary> glossaries;
			var glossaryType = (GlossaryTypes)destGlossary.GlossaryType;

			// refresh model, only if glossary types don't match
			if (_glossaryExplorer.SelectedGlossaryType == (GlossaryTypes)destGlossary.GlossaryType)
				glossaries = m_glossaries;
			else
			{
				// When the explorer shows the other type, the list for the target type is loaded
				// and bound to its control, autocorrect or autosuggest, so the new items reach a
				// bound source.
				glossaries = GetGlossariesByType(glossaryType, false);
				if (glossaryType == GlossaryTypes.Autocorrect)
					_autocorrectGlossaryControl.AttachToDatasource(glossaries);
				else
					m_GlossaryAutosuggestControl.AttachToDatasource(glossaries);
			}

			var topPriority = 0;

			// Priority is one more than the highest existing value: priorities 1, 4 and 2 give 5,
			// and an empty list gives 1.
			if (glossaries.Count > 0)
				topPriority = glossaries.Select(glossary => glossary.Priority).Max();

			destGlossary.Priority = topPriority + 1;

			// The glossary is added before its groups, so the list holds the parent ahead of its
			// children.
			glossaries.Add(destGlossary as DataLayer.Glossary);

			//set groups into destinatiion glossary
			foreach (var group in destGlossary.Groups)
				glossaries.Add(group);
		}

		/// <summary>
		/// Attaches each glossary in glossariesToAdd to destGlossary as a group, connects it, and
		/// adds it to the list for the destination type; destGlossary itself is not added and no
		/// priority is set.
		/// </summary>
		private void createGlossaryLot(IGlossary destGlossary, List<IGlossary> glossariesToAdd)
		{
			// An empty list adds nothing; a null list throws on Count.
			if (glossariesToAdd.Count > 0)
			{
				foreach (IGlossary glossary in glossariesToAdd)
				{
					destGlossary.Groups.Add(glossary as DataLayer.Glossary);
					OperationCreateConnection(glossary);
				}
			}

			var glossaryType = (GlossaryTypes)destGlossary.GlossaryType;

			// refresh model, only if glossary types don't match
			UowWrappingBindingList<DataLayer.Glossary> glossaries;
			
			// The list is chosen by the destination's type, matching the rule used in the other
			// overload, but here it is not bound to any control.
			if (_glossaryExplorer.SelectedGlossaryType == (GlossaryTypes)destGlossary.GlossaryType)
				glossaries = m_glossaries;
			else
				glossaries = GetGlossariesByType(glossaryType, false);

			// add item
			foreach (var item in glossariesToAdd)
				glossaries.Add(item as DataLayer.Glossary);
		}

		#endregion

		#region Commands Creation

		/// <summary>
		/// Creates a top-level glossary, places it last by priority, focuses it when its type is on
		/// screen, connects it when enabled and can start an inline rename.
		/// </summary>
		private IGlossary createGlossary(GlossaryTypes glossaryType, string newGlossaryName, bool enableRename)
		{
			UowWrappingBindingList<DataLayer.Glossary> glossaries;

			// refresh model, only if different glossary types
			if (_glossaryExplorer.SelectedGlossaryType == glossaryType)
				glossaries = m_glossaries;
			else
				glossaries = GetGlossariesByType(glossaryType, false);

			// A null parent makes this a glossary rather than a group.
			var glossary = m_factory.CreateGlossary(glossaryType, newGlossaryName, null);
			var topPriority = 0;

			// Same ranking as createGlossaryLot: the new glossary receives the highest existing
			// priority plus one, or 1 in an empty list.
			if (glossaries.Count > 0)
				topPriority = glossaries.Select(cmd => cmd.Priority).Max();

			glossary.Priority = topPriority + 1;

			glossaries.Add(glossary as DataLayer.Glossary);

			showMessageOnUI(false, GUIStrings.CreaqtedGlossary,string.Empty);

			// Focus is only set when the explorer shows this type, since the item is not in the
			// visible tree otherwise.
			if(_glossaryExplorer.SelectedGlossaryType == glossaryType)
				_glossaryExplorer.SetFocusedItem(glossary);

			if (glossary.IsEnabled)
				OperationCreateConnection(glossary);

			if (enableRename)
				renameGlossary();

			return glossary;
		}

		private void renameGlossary()
		{
			// Starts the explorer's rename on its focused item, which is why the create methods
			// set focus before calling this.
			_glossaryExplorer.Rename();
		}

		/// <summary>
		/// Creates a group under the glossary in m_IntendedGlossaryForNewCommand, which must be set
		/// beforehand; it is dereferenced without a null check.
		/// </summary>
		private IGlossary createGlossaryGroup(GlossaryTypes glossaryType, String groupName, Boolean enableRename)
		{
			UowWrappingBindingList<DataLayer.Glossary> workingList = _glossaryExplorer.SelectedGlossaryType == glossaryType ? m_glossaries : GetGlossariesByType(glossaryType, false);

			IGlossary parent = m_IntendedGlossaryForNewCommand;
			// If the intended item is itself a group, its parent glossary is used, so groups are
			// never nested.
			if (m_IntendedGlossaryForNewCommand.Parent != null)
				parent = m_IntendedGlossaryForNewCommand.Parent;

			IGlossary group = null;

			group = m_factory.CreateGlossary(glossaryType, groupName, parent);
			// Groups get priority -1 rather than the max-plus-one rank used for glossaries.
			group.Priority = -1;

			workingList.Add(group as DataLayer.Glossary);

			if (group != null)
				_glossaryExplorer.SetFocusedItem(group);

			showMessageOnUI(false, GUIStrings.CreaqtedGroup, string.Empty);

			if (enableRename)
				renameGlossary();

			return group;
		}

		/// <summary>
		/// Moves commands to destGlossary, which may be a glossary or a group; both ends are
		/// resolved to their real glossary plus an optional group, and glossary and group
		/// membership are updated separately.
		/// </summary>
		private void moveCommandToGlossary(IGlossary associatedGlossary, IGlossary destGlossary, List<ICommandInfo> commands)
		{
			// Captured before the move so the viewer's focus can be restored to the same row
			// afterwards.
			var currentIndexFocusedCommand = _CommandsViewer.GetFirstSelectedRowIndex();
			IGlossary sourceGlossary = null;
			IGlossary sourceGroup = null;
			IGlossary destGroup = null;
			IGlossary destGroupGlossary = null;
			m_factory.GetRealInfoFromGlossary(associatedGlossary, out sourceGlossary, out sourceGroup);
			m_factory.GetRealInfoFromGlossary(destGlossary, out destGroupGlossary, out destGroup);

			// Without both owning glossaries the move cannot be placed, so it is logged, reported
			// and abandoned.
			if (sourceGlossary == null || destGroupGlossary == null)
			{
				Logger.Main.LogError("cant access parent glossaries from the clicked on glossary");
				var creationResult = _view.ShowMessageUI(GUIStrings.InternalError, 
				                                   GUIStrings.FailedAccess,
				                                   MessageBoxButtons.OK,
				                                   MessageBoxIcon.Warning);
				return;
			}

			var migrationNotAllowed = false;
			if (sourceGlossary.GlossaryType != destGroupGlossary.GlossaryType)
			{
				// Any type other than Autoexpand is labelled as autosuggest in the prompt.
				var sourceTypeLabel = sourceGlossary.GlossaryType == (Int32)GlossaryTypes.Autoexpand ? GUIStrings.CommandTypeAutoexpand : 
				                                                GUIStrings.CommandTypeAutosuggest;
				var targetTypeLabel = destGroupGlossary.GlossaryType == (Int32)GlossaryTypes.Autoexpand ? GUIStrings.CommandTypeAutoexpand : 
				                                                GUIStrings.CommandTypeAutosuggest;
				var additionalInfo = String.Empty;

				// Moving into an Autoexpand glossary adds an extra note to the prompt and marks
				// every moved command for ConvertToAutocorrect.
				if (destGroupGlossary.GlossaryType == (Int32)GlossaryTypes.Autoexpand)
				{
					additionalInfo = GUIStrings.TypeMigrationRemovePrefix;
					migrationNotAllowed = true;
				}
				var infoMessage = String.Format(GUIStrings.TypesMigrationPopup, sourceTypeLabel, targetTypeLabel, additionalInfo);
				var answer = _view.ShowMessageUI(infoMessage,
				                                   GUIStrings.MigratingPhrases,
				                                   MessageBoxButtons.YesNo,
				                                   MessageBoxIcon.Question);
				// Anything other than Yes cancels the whole move before any command changes.
				if (answer != DialogResult.Yes)
					return;
			}


			foreach (var commandOld in commands)
			{
				var command = (Command)commandOld;
				// A command's group, when it has one, is resolved so the call returns both its
				// glossary and its current group.
				var sourceGlossaryReal = command.Group ?? command.Glossary;
				IGlossary sourceGroupGlossary;
				IGlossary destGroupReal;
				// destGroupReal receives the command's current group, not the destination group.
				m_factory.GetRealInfoFromGlossary(sourceGlossaryReal, out sourceGroupGlossary, out destGroupReal);

				if(migrationNotAllowed)
					command.ConvertToAutocorrect();

				// Glossary membership changes only across glossaries; for example, moving from
				// group G1 to group G2 inside glossary A leaves A.Commands alone, removes the
				// command from G1 and adds it to G2.
				if (sourceGroupGlossary != destGroupGlossary)
					sourceGroupGlossary.Commands.Remove(command);

				// The command leaves its current group and its Group is cleared only when that
				// group differs from the target group.
				if (destGroupReal != null && destGroupReal != destGroup)
				{
					destGroupReal.CommandsInGroup.Remove(command);
					command.Group = null;
				}
				if(sourceGroupGlossary != destGroupGlossary)
					destGroupGlossary.Commands.Add(command);

				// Added to the target group only when one was chosen and the command is not
				// already in it.
				if(destGroup != null && destGroupReal != destGroup)
					destGroup.CommandsInGroup.Add(command);
			}
			showMessageOnUI(false, GUIStrings.MobeToGlossary, string.Empty);
			// The focus index is restored before the refresh so the refreshed viewer keeps the
			// earlier row.
			_CommandsViewer.SetFocusedRowIndex(currentIndexFocusedCommand);
			RefreshCommandsViewer();
		}

		/// <param name="groups"></param>
		/// <param name="destGlossary"></param>
		public void MoveGroupToGlossary(IGlossary destGlossary, List<IGlossary> groups)
		{
			// GeneralUpdateStart and GeneralUpdateEnd bracket the whole move; the finally block
			// ensures the end call runs even if a move throws.
			GeneralUpdateStart();
			try
			{
				foreach (var currentGlossary in groups)
				{
					// if we have group (no glossary) remove group from parent

					if (currentGlossary.IsGroup)
					{
						// remove group from its glossary
						var parentGlossary = currentGlossary.Parent;
						// Items that are not groups, or groups without a parent, are skipped
						// without notice.
						if (parentGlossary != null)
						{
							// extract commands information from the group 
							var commandsInGroup = new List<ICommandInfo>();
							// The group's commands are copied first so the moves below work over a
							// fixed set while the collections change; each item is cast to
							// Command, so any other type throws here.
							foreach (Command command in currentGlossary.CommandsInGroup)
								commandsInGroup.Add(command);

							// remove group from old glossary
							var removalResult = parentGlossary.Groups.Remove(currentGlossary as DataLayer.Glossary);
							// The group moves from its old parent's Groups to the destination's
							// Groups before its commands follow.
							destGlossary.Groups.Add(currentGlossary as DataLayer.Glossary);


							// remove commands from old glossary and attach to new one
							foreach (var commandInfo in commandsInGroup)
							{
								var command = commandInfo as Command;
								// Each command leaves the old glossary's Commands and joins the
								// destination's, so glossary membership matches the group's new
								// owner.
								var removeAndAttachResult = parentGlossary.Commands.Remove(command);
								destGlossary.Commands.Add(command);
							}

							// attach commands to new parent group
							foreach (var command in commandsInGroup)
								currentGlossary.CommandsInGroup.Add(command as Command);
						}
					}
				}
				// The tree shows each moved group under its new glossary.
				_glossaryExplorer.RefreshDataSource();
				// Shown only after every group has been handled and the tree refreshed.
				showMessageOnUI(false, GUIStrings.MobeToGlossary, string.Empty);
			}
			finally
			{
				GeneralUpdateEnd();
			}
		}

		/// <summary>
		/// Switches the view to autosuggest and makes sure a target glossary for new commands is
		/// chosen, warning when none can be found.
		/// </summary>
		private void connectGlossaryToAutosuggest()
		{
			if (_glossaryExplorer.SelectedGlossaryType != GlossaryTypes.Autosuggest)
			{
				_view.ChangeGlossaryView(GlossaryTypes.Autosuggest, false);
			}
			
			// An intended glossary set earlier is kept; the focused explorer item is used only
			// when none is set.
			if (m_IntendedGlossaryForNewCommand == null)
				m_IntendedGlossaryForNewCommand = _glossaryExplorer.GetFocusedtem();

			// Only warns; callers check m_IntendedGlossaryForNewCommand themselves and stop when
			// it is null.
			if (m_IntendedGlossaryForNewCommand == null)
			{
				_view.ShowMessage(GUIStrings.MessageSelectGlossaryFirst, GUIStrings.NoGlossarySelected, 
				                                   MessageBoxButtons.OK,
				                                   MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Central command removal: clears the repeat marker if needed, records undo for each
		/// command, then deletes through the data facade, all inside one viewer update.
		/// </summary>
		private void deleteCommands(List<ICommandInfo> commands)
		{
			var ctrlCommand = _CommandsViewer;
			ctrlCommand.StartUpdate();
			try
			{
				Logger.Main.LogMessage("Deleting " + commands.Count + " commands");

				// -1 means no command is being repeated; the marker is reset when the repeated
				// command is among those deleted.
				if(m_beingRepeatedCommandEntryID != -1)
				{
					if(commands.Exists(cmd => cmd.EntryID == m_beingRepeatedCommandEntryID))
						m_beingRepeatedCommandEntryID = -1;
						
				}

				// Each command is cast to ITriggerable, so a command that does not implement it
				// throws before anything is deleted.
				var triggers = commands.Cast<ITriggerable>().ToList();
				triggers.ForEach(UpdateUndo);

				// Undo has already been recorded above, before the commands are removed from the
				// data layer.
				m_DataFacade.DeleteCommands(commands);
			}
			finally
			{

				ctrlCommand.EndUpdate();
			}

		}

		/// <summary>
		/// Deletes the viewer's selected commands, asking first only when the configuration
		/// requires it and the caller has not forced the delete.
		/// </summary>
		private void deleteSelectedCommand(Boolean forceDeleteWithoutConfirm = false)
		{
			var selectedCommands = _CommandsViewer.GetSelectedItems();
			var deleteConfirmed = true;
			if(m_ConfigurationManager.GeneralConfigInfo.ConfirmCommandDelete)
			{
				if(!forceDeleteWithoutConfirm)
				{
					string confirmMessage;
					// One selected command gets a message naming its description; several get the
					// generic text.
					if (selectedCommands.Count == 1 && selectedCommands[0] != null)
					{
						confirmMessage = String.Format(GUIStrings.DeleteCommand, selectedCommands[0].DescriptionText);
					}
					else
						confirmMessage = GUIStrings.DeleteTheSelectedCommands;

					var answer = _view.ShowMessageUI(confirmMessage,
					                                   GUIStrings.ConfirmDelete,
					                                   MessageBoxButtons.YesNo,
					                                   MessageBoxIcon.Question);
					// Only an explicit No cancels the delete.
					if(answer == DialogResult.No)
						deleteConfirmed = false;
				}
			}

			if(!deleteConfirmed)
				return;

			// Read before deletion and set again after the refresh, so focus stays at the same
			// position in the list.
			var currentIndexFocused =  _CommandsViewer.GetFirstSelectedRowIndex();

            // True when more than LOTSCOUNT commands are removed; it selects which of the two
            // messages is shown.
            var commandsToDelete = selectedCommands.Count > LOTSCOUNT;
			deleteCommands(selectedCommands);

            showMessageOnUI(commandsToDelete, GUIStrings.RemovedCommand, GUIStrings.RemovedCommands);

			RefreshCommandsViewer();

			_CommandsViewer.SetFocusedRowIndex(currentIndexFocused);
		}

		/// <summary>
		/// Creates one file-macro command per path that exists as a file, folder, special folder or
		/// drive; with no destination it falls back to the intended glossary and returns null when
		/// there is none.
		/// </summary>
		private List<ICommandInfo> addFiles(IGlossary destGLossary, List<String> fileList, Boolean refreshChanages = true)
		{
			Logger.Main.LogMessage("> addCommands");

			var addedCommands = new List<ICommandInfo>();
			var targetGlossary = destGLossary;
			if (destGLossary == null)
			{
				connectGlossaryToAutosuggest();

				targetGlossary = m_IntendedGlossaryForNewCommand;

				if (targetGlossary == null)
				{
					return null;
				}
			}

			foreach (var filePath in fileList)
			{
				// Paths that fail every check are skipped without notice, so the result can be
				// shorter than fileList.
				var isValid = File.Exists(filePath) || Directory.Exists(filePath) || CommandHelper.IsSpecialFolder(filePath)
				              || CommandHelper.DriveExist(filePath);
				// check if we have a valid file or folder
				if (!isValid)
					continue;

				var hint = String.Empty;
				var expansion = filePath;
				var arguments = String.Empty;
				var workingDirectory = String.Empty;
				var ws = 0;

				// For shortcuts, the target, arguments, working directory and window style are
				// read from the link; if the link has no target path, the shortcut file itself
				// stays as the expansion.
				if (CommandHelper.IsLink(filePath))
				{
					using (var link = new ShellShortcut(filePath))
					{
						if (!String.IsNullOrEmpty(link.Path))
						{
							expansion = link.Path;
							var macroFileLink = m_MacroFactory.GetAssociatedMacro(GUIStrings.MacroNameFile);
							var wrapperMacroFileLink = macroFileLink.AddMacroWrapperTag(filePath);
							hint = GetDefaultHint(wrapperMacroFileLink);
							arguments = link.Arguments;
							workingDirectory = link.WorkingDirectory;
							// Window styles map to macro values: Normal and Hidden give 0,
							// Minimized gives 1, Maximized gives 2.
							switch (link.WindowStyle)
							{
								case ProcessWindowStyle.Normal:
									ws = 0;
									break;
								case ProcessWindowStyle.Hidden:
									ws = 0;
									break;
								case ProcessWindowStyle.Minimized:
									ws = 1;
									break;
								case ProcessWindowStyle.Maximized:
									ws = 2;
									break;
								default:
									ws = 0;
									break;
							}
						}
					}
				}


				var newCommand = m_factory.CreateCommand(targetGlossary);

				var macro = m_MacroFactory.GetAssociatedMacro(GUIStrings.MacroNameFile);

				// The target path and its parameters are packed into a macro context; WindowStyle
				// is written only when it is not 0, the default.
				var macroContext = new MacroContext(expansion);
				macroContext.SetParameterValue("Arguments", arguments);
				macroContext.SetParameterValue("WorkingDirectory", workingDirectory);
				if (ws != 0)
					macroContext.SetParameterValue("WindowStyle", ws.ToString());

				var wrapedMacroFile = macro.AddMacroWrapperTag(macroContext.ToPlainString());

				// Shortcuts already have a hint built from the link path; other files get one from
				// the wrapped macro.
				if (CommandHelper.IsNullOrEmpty(hint))
					hint = GetDefaultHint(wrapedMacroFile);

				newCommand.Hint = hint;
				newCommand.Expansion = wrapedMacroFile;

				if (m_ConfigurationManager.GeneralConfigInfo.AutoassignShort)
					newCommand.Short = Command.GetDefaultShort(hint);

				// File commands always use image index 2.
				newCommand.ImageIndex = 2;

				addedCommands.Add(newCommand);
			}

			// Callers that add commands in batches can pass false and handle notification
			// themselves.
			if (refreshChanages)
				onNewCommandsCreated(addedCommands);

			// The created message appears even when every path was skipped.
			showMessageOnUI(false, GUIStrings.CreatedCommand, string.Empty);

			TryToAddCache(addedCommands);

			return addedCommands;
		}




		/// <summary>
		/// Creates one text command in the given glossary, or in the intended glossary when none is
		/// given; returns null if no target can be found.
		/// </summary>
		private ICommandInfo addPhrase(IGlossary destGLossary, String newContent, PhraseFormatTypes format, Boolean silentChange, Boolean refreshChanages=true)
		{
            IGlossary targetGlossary = destGLossary;
            if(destGLossary == null)
            {
                connectGlossaryToAutosuggest();
                targetGlossary = m_IntendedGlossaryForNewCommand;
            }

            if(targetGlossary == null)
            {
                return null;
            }

            var newCommand = m_factory.CreateCommand(targetGlossary);

            String hint;
            // create the command who is made of default macro (phrase)
			if (format == PhraseFormatTypes.Plain)
			{
				// Plain text that starts with a URL prefix is wrapped in the URL macro, and its
				// hint is built from that wrapper; this path does not assign PhraseFormat.
				if (CommandHelper.HasUrlPrefix(newContent))
				{
					var macro = m_MacroFactory.GetAssociatedMacro(GUIStrings.MacroNameUrl);
					var urlWrapperMacro = macro.AddMacroWrapperTag(newContent);

					newCommand.Expansion = urlWrapperMacro;

					hint = GetDefaultHint(urlWrapperMacro);
					newCommand.Hint = hint;
				}
				else
				{
		            newCommand.Expansion = newContent;
            		newCommand.PhraseFormat = format;	// it's like re-asigment
					// The hint is the plain-text form of the expansion just assigned, so rich
					// content also yields a readable hint.
					hint = newCommand.ExpansionInPlainText;
				}
			}
            else
            {
                newCommand.Expansion = newContent;
                newCommand.PhraseFormat = format;	// it's like re-asigment
                hint = newCommand.ExpansionInPlainText;
            }
            


            // now lets assign command shortcut based on token expansion

            if (m_ConfigurationManager.GeneralConfigInfo.AutoassignShort)
                newCommand.Short = Command.GetDefaultShort(hint);

            if(!silentChange)
				showMessageOnUI(false, GUIStrings.CreatedPhrase, string.Empty);

			if(refreshChanages)
				onNewCommandCreated(newCommand);

            return newCommand;
		}

		/// <summary>
		/// Copies the current selection through a simulated copy keystroke, reads it back from the
		/// clipboard and turns it into a phrase in the intended autosuggest glossary.
		/// </summary>
		private void addPhraseClipboard(Boolean isContextMenu)
		{
			Logger.Main.LogMessage("> addPhraseClipboard");

			if(isContextMenu)
			{
				Logger.Main.LogMessage("context addition, now need to copy the selected text");
			}

			// Outside the context menu the active window is focused first so the copy keystroke
			// reaches it.
			if(!isContextMenu)
			{
				var handle = FileSystemHelper.GetActiveWindowHandle(false);
				CommandHelper.FocusWindow(handle);
			}
			// now extract content from clipboard (if we are in the context addition mode, the previous copy
			// will ricochet to the clipboard)
			String plainText;
			String richText;
			try
			{
				KeyDispatcher.SendClipboardCopy();
				var dataObject = Clipboard.GetDataObject();
				ClipboardHelper.ExtractTextFromDataObject(dataObject, out plainText, out richText, false);
			}
			catch(Exception error)
			{
				// Any clipboard failure is logged and ends the operation without creating a
				// command.
				Logger.Main.LogException("while extracting clipboard text", error);
				return;
			}

			connectGlossaryToAutosuggest();

			// Stops when connectGlossaryToAutosuggest could not find a target glossary; the user
			// has already been warned.
			if (m_IntendedGlossaryForNewCommand == null)
				return;

			_view.Display();

            // have some valid text on parameters?
			String newContent;
			PhraseFormatTypes format;

			// A false result means the user cancelled the format prompt or no usable text was
			// found.
			if( GetTextForNewTextCommand(plainText, richText, out newContent, out format ))
			{
				if (!CommandHelper.IsNullOrEmpty(newContent))
				{
					var command = addPhrase(m_IntendedGlossaryForNewCommand, newContent, format, false);
					if (command != null)
						showMessageOnUI(false, GUIStrings.CreatedPhrase, string.Empty);
				}
			}
		}

		/// <summary>
		/// Chooses between the plain and rich clipboard text and reports the format; returns false
		/// when the user cancels or the chosen text is empty.
		/// </summary>
		public Boolean GetTextForNewTextCommand(String plainText, String richText, out String textToUse,
			out PhraseFormatTypes format)
		{
			var useRich = false;
			format = PhraseFormatTypes.Plain;
			var acceptCommand = true;
			if (!CommandHelper.IsNullOrEmpty(richText))
			{
				// A setting of 0 asks the user each time; a cancelled dialog rejects the command.
				if(m_ConfigurationManager.GeneralConfigInfo.ActionAddingPhraseInRichText == 0)
				{
					using(var frmClipboardFormatConfirm = new FormClipboardFormatConfirm())
					{
						var ans = _view.ShowStandardDialogForm(frmClipboardFormatConfirm);
						if (ans == DialogResult.OK)
						{
							useRich = frmClipboardFormatConfirm.UseRich;
						}
						else
						{
							acceptCommand = false;
						}
					}

				}
				else
				{
					// Otherwise the saved setting decides: only LeaveAsRichText keeps the rich
					// text.
					useRich = m_ConfigurationManager.GeneralConfigInfo.ActionAddingPhraseInRichText == ActionOnRichTextPaste.LeaveAsRichText;
				}
			}

			// textToUse is set even when false is returned; for example, empty rich text and plain
			// text "abc" give "abc", Plain and true.
			textToUse = useRich ? richText : plainText;
			if (CommandHelper.IsNullOrEmpty(textToUse))
				acceptCommand = false;
			if (useRich)
				format = PhraseFormatTypes.Rtf;

			return acceptCommand;
		}

		#endregion
		#endregion
	}


}
