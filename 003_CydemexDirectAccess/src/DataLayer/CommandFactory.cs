using System;
using System.Collections.Generic;
using System.Linq;

using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.LogLibrary;


/**
 * This class creates Glossary's and Command's.
 */
namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// Class responsible for instantiating new commands and glossaries.
    /// </summary>
    public sealed class CommandFactory
    {
        /// <summary>
        /// The single shared instance is created on first use by Instance(), so the naming counters
        /// below carry across all callers until ResetGlossaryNumber is called.
        /// </summary>
        private static CommandFactory factory;

        private CommandFactory()
        {
            Logger.Main.LogMessage(@"CommandFactory() request.");

            this.UpdateStatusFromSettings();
        }

        /// <summary>
        /// Counters for default names. Each is incremented before use, so the first unnamed item
        /// after a reset gets 1. A counter only advances when no name is supplied.
        /// </summary>
        int glossaryAutoNumber = 0;
        int glossaryGroupNumber = 0;

        private int GetNextGroupNumber()
        {
            ++this.glossaryGroupNumber;

            return this.glossaryGroupNumber;
        }

        private int GetNextAutoNumber()
        {
            ++this.glossaryAutoNumber;

            return this.glossaryAutoNumber;
        }

        /// <summary>
        /// Resets the numbering used for the default names of new glossaries and groups
        /// </summary>
        public void ResetGlossaryNumber()
        {
            glossaryAutoNumber = 0;
            glossaryGroupNumber = 0;

        }

        /// <summary>
        /// This method ensures a singleton implementation in the class
        /// </summary>
        /// <returns>factory instance</returns>
        public static CommandFactory Instance()
        {
            if (null == factory)
            {
                factory = new CommandFactory();
            }

            return factory;
        }

        /// <summary>
        /// Method responsible of creating a command and adding it to its glossary
        /// </summary>
        /// <param name="parent">parent glossary where the command will belong</param>
        /// <returns>Command instance</returns>
        public ICommandInfo CreateCommand(IGlossary parent)
        {
            ICommandInfo cmd = new Command();
            this.InitializeCommand(cmd, parent);

            return cmd;
        }
        /// <summary>
        /// Commands never belong to a group alone. They live in the parent's Commands list, and the
        /// group only lists them in CommandsInGroup. A null glossary yields two nulls.
        /// </summary>
        public void GetRealInfoFromGlossary(IGlossary glossary, out IGlossary realGlossary, out IGlossary group)
        {
            //Remember, if we select a group we don't have to include the command at group level,
            //just at parent level
            if (glossary == null)
            {
                realGlossary = null;
                group = null;
            }
            else if (glossary.IsGroup)
            {
                realGlossary = glossary.Parent;
                group = glossary;
            }
            else
            {
                realGlossary = glossary;
                group = null;
            }
        }
        /// <summary>
        /// Defaults are set first. The command then joins the owning glossary and, when a group was
        /// chosen, that group's list too. glossary must not be null, and cmd must be a Command,
        /// since the as-cast gives null for any other type.
        /// </summary>
        public void InitializeCommand(ICommandInfo cmd, IGlossary glossary)
        {
            this.SetDefaultValues(cmd);

            IGlossary realGlossary;
            IGlossary group;
            GetRealInfoFromGlossary(glossary, out realGlossary, out group);

            realGlossary.Commands.Add(cmd as Command);
            if (group != null)
            {
                group.CommandsInGroup.Add(cmd as Command);
            }
        }

        /// <summary>
        /// Only defaults are applied and no glossary is touched. The caller must attach the command
        /// afterwards, for example through AddCommandsToGlossary.
        /// </summary>
        public ICommandInfo CreateCommandFromImport()
        {
            ICommandInfo cmd = new Command();
            this.SetDefaultValues(cmd);
            // No hace falta hacer init porque ya no estoy metiendolo 
            // en el glosario como parte de este paso, lo hago despues
            return cmd;
        }


        /// <summary>
        /// Method responsible of setting default values for a command
        /// </summary>
        /// <param name="cmd">command to set</param>
        public void SetDefaultValues(ICommandInfo cmd)
        {
            cmd.PhraseFormat = PhraseFormatTypes.Plain;
            cmd.InstantConfirmation = false;
        }

        /// <summary>
        /// This method refresh settings that may change and require update time. It should
        /// be called if glosaries or groups have been removed or updated in the admin console
        /// </summary>

        public void UpdateStatusFromSettings()
        {
            //Nothing yet, this code will be required in the future
        }

        /// <summary>
        /// Creates a glossary
        /// </summary>
        /// <param name="glotype">type of the glossary</param>
        public IGlossary CreateGlossary(GlossaryTypes glotype, string name, IGlossary parent)
        {
            IGlossary glo = new Glossary(glotype);
            this.InitializeGlossary(glo, glotype, name, parent);
            return glo;
        }
        /// <summary>
        /// A non-null parent makes the new glossary a group and adds it to parent.Groups. Top-level
        /// glossaries are not added to any list here. An empty name takes a localized template with
        /// the next counter value as its format argument; for the third unnamed group since a reset
        /// that value is 3.
        /// </summary>
        public void InitializeGlossary(IGlossary glo, GlossaryTypes glotype, string glossaryName, IGlossary parent)
        {
            bool isGroup = parent != null;

            // Adding defaults to admin properties
            glo.GlossaryType = (int)glotype;
            glo.IsEnabled = true;
            if (!isGroup)
            {
                // TextReplacer glossaries use the autocorrect template, but both types share one
                // counter.
                string name = glotype == GlossaryTypes.TextReplacer ? Localization.NewAutocorrectGlossary : Localization.NewGlossary;
                glo.GlossaryName = string.IsNullOrEmpty(glossaryName) ? string.Format(name, this.GetNextAutoNumber()) : glossaryName;
                return;
            } // else !isGroup

            glo.GlossaryName = string.IsNullOrEmpty(glossaryName) ? string.Format(Localization.NewGroup, this.GetNextGroupNumber()) : glossaryName;

            parent.Groups.Add(glo as Glossary);

        }
        /// <summary>
        /// glo must not be null. Cast is lazy, so a non-Command item throws during AddRange. With a
        /// group it is enumerated twice, giving the same objects to both lists.
        /// </summary>
        public void AddCommandsToGlossary(IGlossary glo, List<ICommandInfo> commands)
        {
            IGlossary realGlossary;
            IGlossary group;
            GetRealInfoFromGlossary(glo, out realGlossary, out group);

            var cmds = commands.Cast<Command>();

            realGlossary.Commands.AddRange(cmds);

            if(group != null)
            {
                group.CommandsInGroup.AddRange(cmds);
            }
        }
        /// <summary>
        /// Merges the imported commands into destination and returns the imported groups whose
        /// names are not in destination yet; the caller must add those. If either argument is null,
        /// the result is empty. Merge rules apply to commands only; existing groups are matched by
        /// name.
        /// </summary>
        public List<IGlossary> MergeGlossaries(IGlossary destination, IGlossary toImportGlossary, GlossaryMergeTypes merge)
        {
            List<IGlossary> listOfGroupsNotYetDefined = new List<IGlossary>();

            if (destination == null || toImportGlossary == null)
                return listOfGroupsNotYetDefined;

            // Used only as a capacity hint for the lookup dictionaries.
            int existingCount = destination.Commands.Count;
            // Copy commands, then importedo objects does not need to be preserved
            var commandsToInsert = new List<ICommandInfo>();

            // You can specify mixing rules for the words of the glossary, not for the groups inside
            // Comandos sueltos - Comandos sueltos
            if (destination.GlossaryType == (int)GlossaryTypes.TextReplacer)
            {
                // TextReplacer glossaries match commands by Short. When destination holds
                // duplicate Shorts, the first one is the match. Inserted commands are not added to
                // this dictionary, so two imported commands with the same Short are both inserted.
                var existingWordList =
                    new Dictionary<string, ICommandInfo>(existingCount);

                // Existing dictionary, optimization
                foreach (var command in destination.Commands)
                {
                    if (!existingWordList.ContainsKey(command.Short))
                        existingWordList.Add(command.Short, command);
                }

                // For all the new commands
                foreach (var command in toImportGlossary.Commands)
                {
                    // Check if exists, if exists update it. If not, append it

                    // Optimization with dictionary
                    if (existingWordList.ContainsKey(command.Short))
                    {
                        // Overwrite replaces only Expansion. Otherwise the existing command stays
                        // as it is and the import is dropped.
                        if (GlossaryMergeTypes.Overwrite == merge)
                        {
                            var commandToUpdate = existingWordList[command.Short];
                            commandToUpdate.Expansion = command.Expansion;
                        }
                        continue;
                    }
                    commandsToInsert.Add(command);
                }
            }
            else
            {
                // Existing commands
                // Lo mismo que antes como optimizacion porque es muy costoso si toned grandes
                // cantidades de words
                var existingCommandExpansion = new Dictionary<string, ICommandInfo>(existingCount);

                // Other glossary types match commands by Expansion instead, again first one wins.
                foreach (var command in destination.Commands)
                    if (!existingCommandExpansion.ContainsKey(command.Expansion))
                        existingCommandExpansion.Add(command.Expansion, command);


                // Grupos que ya existen
                var existingGroupsByName = new Dictionary<string, IGlossary>();
                // Groups match by GlossaryName; among duplicate names the first group is used.
                foreach (var group in destination.Groups)
                    if (!existingGroupsByName.ContainsKey(group.GlossaryName))
                        existingGroupsByName.Add(group.GlossaryName, group);


                // Descriptor que asigna un nuevo grupo a un grupo antiguo
                var newGroupAssignment = new Dictionary<IGlossary, IGlossary>();

                // Phrase conocidas
                // Copy groups, those who are not yet defined are copied,
                // Those that are already defined are updated if the arrangement is
                // Overwite
                foreach (Glossary newGroup in toImportGlossary.Groups)
                {
                    // For a name match, Overwrite copies only Hotkey and Short. In both modes the
                    // imported group is mapped to the existing one, so FixGroupReplacement can
                    // move its commands there. The same imported group object appearing twice
                    // would make Add throw.
                    if (existingGroupsByName.ContainsKey(newGroup.GlossaryName))
                    {
                        // Mismo nombre, verificar si hay que sobreescribr
                        IGlossary existingGroup = existingGroupsByName[newGroup.GlossaryName];

                        // Indicar que el nuevo grupo de comandos pasa ahora a formar parte
                        // Como el existingGroup nosotros vamos a insertar comandos de los grupos
                        // Que se llaman igual, no en los comandos sin grupo asignado
                        // De esta manera en el merge de comandos lo tendremos en cuenta


                        // Solo actualizar en caso de haber overwrite
                        if (GlossaryMergeTypes.Overwrite == merge)
                        {
                            // Update properties
                            existingGroup.Hotkey = newGroup.Hotkey;
                            existingGroup.Short = newGroup.Short;
                        }
                        // Way to indicate that this glossary has already been defined

                        // Ahora va aqui, que tenia el if mal ubicado
                        newGroupAssignment.Add(newGroup, existingGroup);
                        continue;

                    } // Ignore


                    // It is new, insert it over the destination glossary
                    listOfGroupsNotYetDefined.Add(newGroup);


                }


                // Phrase
                foreach (var command in toImportGlossary.Commands)
                {
                    // Hecho optimizacion, en this caso vamos a relacionar el comando
                    // del tipo command con el commando del tipo commandToAdd que ya existe

                    // Check if exists, if exists update properties. If not, add it

                    // Optimizacion con el diccionario
                    if (existingCommandExpansion.ContainsKey(command.Expansion))
                    {
                        // Overwrite copies the whole imported command onto the match through
                        // CopyTo. Otherwise the match is left unchanged.
                        if (GlossaryMergeTypes.Overwrite == merge)
                        {
                            var commandToUpdate = existingCommandExpansion[command.Expansion];
                            command.CopyTo(commandToUpdate);
                        }
                    }
                    else
                        commandsToInsert.Add(command);


                    // IMPORTANTE: Arreglo todavia el bug del grupo
                    this.FixGroupReplacement(command, newGroupAssignment, existingCommandExpansion);
                }
            }
            // Insert them all together for performance
            if (commandsToInsert.Count > 0)
                this.AddCommandsToGlossary(destination, commandsToInsert);

            return listOfGroupsNotYetDefined;
        }

        // El bug que arreglo tiene que ver con el hecho de que tenemos dos juegos de asignaciones de objetos
        // Glosario - > Comando()
        // Glosario.Commands
        // Glosario.CommandsInGroup
        //
        // En su momento el Command.Group es un objeto que se crea cuando nos traemos un Glosario, si el objeto
        // ya existe tengo que reemplazar la asignacion que estaba haciendo para relacionar al objeto que ya
        // existe en la base de datos, no con el que acabo de crear

        private void FixGroupReplacement(ICommandInfo command, Dictionary<IGlossary, IGlossary> newGroupAssignment, Dictionary<string, ICommandInfo> existingCommandExpansion)
        {
            // Commands without a group need no re-homing.
            if (command.Group == null)
                return;

            // El nuevo grupo que hemos creado, ahora la relacion padre anterior se ha improntado y el nuevo
            // vinculo es nuestra llamada lista que es externa
            Glossary commandCreatedGroup = command.Group;


            // Nuevo glosario que estamos importando, lo puedo ignorar porque esta importado y no me sirve de nada
            // porque lo que importo son los commandos que cuelget de este, lo ignoro y lo dejo que
            // se muera




            // El descriptor que me indica de forma asignada que group refleja a aqueel otro que se llama
            // igual y que ya estaba creado
            IGlossary existingGlossaryInfo;

            // Only imported groups that matched an existing name are in the map. Unmatched groups
            // keep their own links and are returned to the caller by MergeGlossaries. The member
            // list is copied first so the loop does not enumerate a collection that may change
            // while Group is reassigned.
            if (newGroupAssignment.TryGetValue(commandCreatedGroup, out existingGlossaryInfo))
            {
                // Hago una lista con los comandos existentes
                var commandsToUpdateGroupAssignment = commandCreatedGroup.CommandsInGroup.ToList();

                // Los commandos asignados a este nuevo grupo flotante los paso al que ya existe
                // En cuanto lo hago el objeto comandos ya tiene un grupo asiganado que es el existente

                foreach (Command commandToUpdateGroupAssignment in commandsToUpdateGroupAssignment)
                {
                    // Commands whose expansion already exists are not inserted, so they stay out of the group
                    if (existingCommandExpansion.ContainsKey(commandToUpdateGroupAssignment.Expansion))
                        continue;
                    // Affect grupo
                    commandToUpdateGroupAssignment.Group = existingGlossaryInfo as Glossary;
                    // Affect list
                    existingGlossaryInfo.CommandsInGroup.Add(commandToUpdateGroupAssignment);
                }
            }

            // En otro caso el Commando es definido por el nuevo Glosario ya se encarga de vincularlo como le toca, no hay que arreglar ningun bug

        }

        /// <summary>
        /// Duplicate a list of comnands passed in
        /// </summary>
        /// <param name="selItems">lista de elementos a duplicar</param>
        /// <returns>nueva lista de elementos</returns>
        public List<ICommandInfo> DuplicateCommands(List<ICommandInfo> selItems)
        {
            // Each clone gets defaults and then CopyTo overwrites them. Clones are attached to no
            // glossary. An empty list gives an empty result.
            List<ICommandInfo> result = new List<ICommandInfo>();
            foreach (ICommandInfo source in selItems)
            {
                ICommandInfo clone = this.CreateCommandFromImport();
                source.CopyTo(clone);
                result.Add(clone);
            }

            return result;
        }

        /// <summary>
        /// Builds a bare command: SetDefaultValues is not applied and no glossary is involved. A
        /// null or empty hint leaves Hint unset.
        /// </summary>
        public ICommandInfo CreateFakeCommand(string expansion, CommandOriginTypes origin, string hint = null /* Extra hint for expansion */)
        {
            ICommandInfo cmd = new Command();
            cmd.CommandOrigin = origin;
            cmd.Expansion = expansion;
            if (!string.IsNullOrEmpty(hint))
            {
                cmd.Hint = hint;
            }

            return cmd;
        }

    }
}
