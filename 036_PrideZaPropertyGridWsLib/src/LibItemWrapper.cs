using System;
using SyneLin.WsLib;

namespace PrideZa.PropertyGrid.WsLib;

/// <summary>
/// Data model is used for SetLibData callback
/// </summary>
public record LibItemWrapper(Guid Guid, LibItemData Data, string? DataId = null, byte[]? InitData = null);
