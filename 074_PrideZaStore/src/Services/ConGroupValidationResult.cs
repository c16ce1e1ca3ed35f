/*
 * Carries validation outcomes. One is a group result with per-item results keyed by int, and the
 * other is a state-and-message result for membership checks.
 */
using PrideZa.Store.States;
using System.Collections.Generic;

namespace PrideZa.Store.Services
{
	public sealed class ConGroupValidationResult
	{
		public ConGroupValidationResult()
		{
			// Starting with an empty dictionary lets callers add results without a null check.
			ConValidationResults = new Dictionary<int, ConInGroupValidationResult>();
		}

		public int ConGroupId { get; set; }
		public ConGroupValidationStates State { get; set; }
		public Dictionary<int, ConInGroupValidationResult> ConValidationResults { get; set; }
	}

	public sealed class CanBeInGroupValidationResult
	{
		public ConGroupValidationStates State { get; }
		public string Message { get; }

		public CanBeInGroupValidationResult(ConGroupValidationStates state, string message = "")
		{
			State = state;
			Message = message;
		}

		/// <summary>
		/// A single shared instance with Valid state and an empty message.
		/// </summary>
		public static CanBeInGroupValidationResult Success { get; } = new CanBeInGroupValidationResult(ConGroupValidationStates.Valid, "");
	}
}
