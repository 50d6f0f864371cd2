using System.Collections.Generic;
using Velledex.Common.ConfigLogic;
using Velledex.Common.Convert;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    /// Composite Design Pattern. Converts child parameters to XmlData and vice versa.
    /// Needs to avoid tightly coupling.
    /// </summary>
    public class CompositeConverter<T> : BaseConvert where T : BaseConvert
    {
        private readonly List<BaseConvert> listConvertiable = new List<BaseConvert>();

        public CompositeConverter(ParamsConvert paramsConvert)
            : base(paramsConvert)
        {
        }

        /// <summary>
        /// Children run in the order they were added. Add and Remove take T, but the list holds
        /// them as BaseConvert.
        /// </summary>
        public void Add(T child)
        {
            listConvertiable.Add(child);
        }

        public void Remove(T child)
        {
            listConvertiable.Remove(child);
        }

        public void Clear()
        {
            listConvertiable.Clear();
        }

        public override void ToXmlObject()
        {
            foreach (var item in listConvertiable)
            {
                item.ToXmlObject();
            }
        }

        public override void ToAppObject()
        {
            foreach (BaseConvert item in listConvertiable)
            {
                item.ToAppObject();
            }
        }

    }
}

namespace Velledex.Common.Convert
{
    #region Base Convert class

    /// <summary>
    /// Base class for XmlConvert. Wrap up some functionality for xml convert.
    /// For using dependency injection for convert object we need implement IConvertiableXML
    /// </summary>
    public abstract class BaseConvert : IConvertiableXML
    {
        protected ParamsConvert paramsConvert;

        protected BaseConvert(ParamsConvert paramsConvert)
        {
            this.paramsConvert = paramsConvert;
        }

        public virtual void ToXmlObject()
        {
            
        }

        public virtual void ToAppObject()
        {
            
        }
    }

    #endregion
}
