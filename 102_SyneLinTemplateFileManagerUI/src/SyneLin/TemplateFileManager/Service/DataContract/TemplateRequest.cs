using SyneLin.Templates;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace SyneLin.TemplateFileManager.Service.DataContract
{
    /// <summary>
    /// Request object representing what we ask for
    /// will be something like:
    /// search1 is search2
    ///  color is white
    /// </summary>
    public class TemplateRequest : ITemplateRequest
    {
        /// <summary>
        /// Cached result of CreateRequest; stays null until Request is first read, and keywords
        /// added after that first read are not reflected in it.
        /// </summary>
        private string request;
        /// <summary>
        /// Parsed request in linar way (no prioritied)
        /// </summary>
        private List<Tuple<TemplateRequestOperator, string>> expression;

        /// <summary>
        /// creates TemplateRequest object
        /// </summary>
        public TemplateRequest()
        {
            expression = new List<Tuple<TemplateRequestOperator, string>>();
        }

        #region ITemplateRequests

        /// <summary>
        /// returns request string
        /// </summary>
        public string Request
        {
            get
            {
                // An empty string is also rebuilt, so a request with no keywords is recomputed on
                // every read.
                if (string.IsNullOrEmpty(request))
                {
                    request = CreateRequest();
                }

                return request;
            }
        }

        /// <summary>
        /// adds operator and operand
        /// </summary>
        /// <param name="op"></param>
        /// <param name="operand"></param>
        public void AddKeyword(TemplateRequestOperator op, string operand)
        {
            expression.Add(new Tuple<TemplateRequestOperator, string>(op, operand));
        }

        /// <summary>
        /// Joins the operands in insertion order; the first entry's operator is never written, so
        /// AddKeyword(x, "color"), AddKeyword(Is, "white") gives "color Is white". An empty list
        /// gives "".
        /// </summary>
        private string CreateRequest()
        {
            StringBuilder sb = new StringBuilder();
            bool isFirstRound = true;
            foreach(Tuple<TemplateRequestOperator, string> keyOper in expression)
            {
                if (isFirstRound)
                {
                    sb.Append(keyOper.Item2);
                    isFirstRound = false;
                }
                else
                {
                    sb.AppendFormat(" {0} {1}", keyOper.Item1.ToString(), keyOper.Item2);
                }
            }

            return sb.ToString();
        }
        #endregion
    }
}
