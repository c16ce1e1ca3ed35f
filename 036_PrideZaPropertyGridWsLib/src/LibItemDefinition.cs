/*
 * Result of LibItemDefineConverter.Process: the item guid with its converted properties and
 * groups.
 */
using System;
using System.Collections.Generic;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;

namespace PrideZa.PropertyGrid.WsLib
{
    public record LibItemDefinition(Guid Guid, IReadOnlyList<LibItemProperty> Properties, IReadOnlyList<LibItemGroup> Groups);
}
