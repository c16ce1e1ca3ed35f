/*
 * Two Swashbuckle operation filters whose Apply methods are empty, so each OpenApiOperation passed
 * to them is left exactly as it came.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace PrideZa.RcsRestApi.Helpers
{
  public class ExtensionMethodOperationFilter : IOperationFilter
  {
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
    }
  }

  public class CustomOperationExtensions : IOperationFilter
  {
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
    }


  }
}
