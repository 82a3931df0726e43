/*
 * Ties the resource-backed enum converter to Assistant.ResourceManager, so enum display names are
 * looked up there.
 */
using System.Resources;
using System;
using Cydemex.DirectAccess;

namespace PhraseExpander
{
    internal class AssistantResourceEnumConverter : ResourceEnumConverter
    {
        public AssistantResourceEnumConverter(Type type)
            : base(type, Assistant.ResourceManager)
        {
        }
    }
}
