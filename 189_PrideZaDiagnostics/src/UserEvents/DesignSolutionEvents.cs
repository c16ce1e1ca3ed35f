namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>Designs proposed for connections: their count and how many came from each kind of set.</summary>
	public class ProposeEvent : IdeaUserEvent
	{
		public ProposeEvent(int count, int ideaSetCount, int companySetCount, int privateSetCount)
			: base("ConnectionDesign", "Propose", "Propose", "idea " + ideaSetCount + ", company " + companySetCount + ", private " + privateSetCount, count)
		{
		}
	}

	public class DesignSolutionUpdatedEvent : IdeaUserEvent
	{
		public DesignSolutionUpdatedEvent(string designItemId, string designSetType)
			: base("ConnectionDesign", "DesignSolutionUpdated", designSetType, designItemId)
		{
		}
	}

	public class DesignSolutionDeletedEvent : IdeaUserEvent
	{
		public DesignSolutionDeletedEvent(string designItemId, string designSetType)
			: base("ConnectionDesign", "DesignSolutionDeleted", designSetType, designItemId)
		{
		}
	}

	public class PublishEvent : IdeaUserEvent
	{
		public PublishEvent(string designSetId, string designSetType)
			: base("ConnectionDesign", "Publish", designSetType, designSetId)
		{
		}
	}

	public class ParametricTemplatePublishedEvent : IdeaUserEvent
	{
		public ParametricTemplatePublishedEvent(string designSetType)
			: base("ConnectionDesign", "ParametricTemplatePublished", designSetType)
		{
		}
	}
}
