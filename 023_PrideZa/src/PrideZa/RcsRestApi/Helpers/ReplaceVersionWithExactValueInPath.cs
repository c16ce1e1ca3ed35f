/*
 * Swagger document filter that rebuilds the path map, replacing the literal "{version}" in every
 * path key with swaggerDoc.Info.Version; with version "1.0", "/api/{version}/projects" becomes
 * "/api/1.0/projects".
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;

namespace PrideZa.RcsRestApi.Helpers
{
  public class ReplaceVersionWithExactValueInPath : IDocumentFilter
  {
    public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
    {
      var paths = new OpenApiPaths();
      foreach(var (key, value) in swaggerDoc.Paths)
      {
        paths.Add(key.Replace("{version}", swaggerDoc.Info.Version, StringComparison.InvariantCulture), value);
      }

      swaggerDoc.Paths = paths;
    }
  }
}
