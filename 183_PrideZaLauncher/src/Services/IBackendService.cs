/*
 * Records for the start response: tiles with a content URI and layout, business messages and an
 * optional update.
 */
using PrideZa.Launcher.Models;
using System;
using System.Collections.Generic;
namespace PrideZa.Launcher.Services;
public record Response(List<Tile> Tiles, List<BusinessMessage> BusinessMessages, UpdateDto? Update);
public record Tile(Uri ContentUri, Layout Layout);
public record Layout(Row Row, Column Column, Size Width, Size Height);
