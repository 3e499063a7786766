/*
 * Binds a service to one tuning-info type and its matching transponder list type, and narrows the
 * untyped comparison and transponder access of the base class to those types. Derived services
 * supply the typed CompareTo, and the shown services override Transponders with a fresh empty
 * list.
 */
using System;
using System.Xml.Serialization;
using Emby.TV.Dtv.Model.Tuning.Enums;

namespace Emby.TV.Dtv.Model.Tuning.Setup
{
    [Serializable]
    public abstract class DtvServiceBase<TTuningInfo, TTransponderList> :
            DtvServiceBase, IComparable<DtvServiceBase<TTuningInfo, TTransponderList>>
        where TTuningInfo : TuningInfoBase
        where TTransponderList : TransponderListBase<TTuningInfo>, new()
    {
        #region Normal members
        /// <summary>
        /// Compares two instances of a DtvServiceBase derived class in a null-safe manner
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        public static int Comparison(DtvServiceBase<TTuningInfo, TTransponderList> x, DtvServiceBase<TTuningInfo, TTransponderList> y)
        {
            // Null-safe ordering: two nulls are equal and a null sorts before any instance.
            if (x == null && y == null)
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            return x.CompareTo(y);
        }
        #endregion

        #region IComparable<DtvServiceBase> Members

        public override int CompareTo(DtvServiceBase other)
        {
            // An argument of another service type fails the cast and reaches the typed overload as
            // null.
            return this.CompareTo(other as DtvServiceBase<TTuningInfo, TTransponderList>);
        }

        public abstract int CompareTo(DtvServiceBase<TTuningInfo, TTransponderList> other);
        #endregion

        /// <summary>
        /// Stays null here unless a derived class overrides it with an initializer.
        /// </summary>
        public virtual TTransponderList Transponders { get; set; }

        /// <summary>
        /// XmlIgnore keeps the list from being written twice, since it returns the same object as
        /// Transponders.
        /// </summary>
        [XmlIgnore]
        public override ITransponderListBase TranspondersBase
        {
            get { return this.Transponders; }
        }
    }
}
