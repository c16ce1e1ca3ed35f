/*
 * Pairs a project identifier with the name of its stored blob.
 */
using System;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConProjectInfo
	{
        public Guid Id { get; set; }


        public string ProjectBlobName { get; set; }
    }
}
