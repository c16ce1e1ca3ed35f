/*
 * Holds one check result for a model item: the item, its unity check, and optionally a list of
 * temperatures with a current temperature. All of these are set once in the constructor and
 * exposed read-only to the check presenters.
 */
using GALVENO.DataModel;
using System;
using System.Collections.Generic;

namespace SyneLin.ResultsConnectionPresenter
{
    public class CheckResultVM : IModelItem, IComparable
    {
        /// <summary>
        /// Temperatures defaults to null and temperature defaults to 0. Results meant for
        /// temperature coloring must therefore supply a non-empty list.
        /// </summary>
        public CheckResultVM(IModelItem subject, double unityCheck, IList<double> temperatures = null, double temperature = 0)
        {
            this.subject = subject;
            this.unityCheck = unityCheck;
            this.temperatures = temperatures;
            this.temperature = temperature;
        }

        private IModelItem subject;
        private double unityCheck;
        private IList<double> temperatures;
        private double temperature;

        public IModelItem Subject => subject;
        public double UC => unityCheck;
        public IList<double> Temperatures => temperatures;
        public double Temperature => temperature;

        public Guid ContainerID => throw new NotImplementedException();

        public int Id { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Name { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void Modify()
        {
            throw new NotImplementedException();
        }

        public void NotifyAllChanges()
        {
            throw new NotImplementedException();
        }

        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
