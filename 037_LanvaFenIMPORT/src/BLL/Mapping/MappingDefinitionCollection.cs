/*
 * Keeps mapping definitions keyed by their lower-case name; adding a second name that differs only
 * in case throws as a duplicate key.
 */
using System;
using System.Collections.Generic;
using LanvaFen.IMPORT.Mapping;

namespace LanvaFen.IMPORT.BLL.Mapping
{
    public class MappingDefinitionCollection : Dictionary<string, MappingDefinition>
    {
        public void Add(LanvaFen.IMPORT.Mapping.MappingDefinition definition)
        {
            base.Add(definition.Name.ToLowerInvariant(), definition);
         

        }
    }
}
