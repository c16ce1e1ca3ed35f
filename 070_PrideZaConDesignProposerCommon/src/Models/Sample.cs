/*
 * Groups one prediction input: member dimensions and material, template parameters by name, a load
 * and a bearing member.
 */
using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common.Models
{
    public class Sample
    {
        public MemberParameters MemberParameters { get; set; }

        public Dictionary<string, string> TemplateParameters { get; set; }

        public UserLoad UserLoad { get; set; }

        public string BearingMember { get; set; }
    }
}
