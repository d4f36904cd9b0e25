namespace CarroDeLaCompra.Entities
{
    using System.Xml.Serialization;
    using CarroDeLaCompra.Views.Resources.TextUI;

    /// <summary>
    /// A product, stored as XML attributes in data/Product.xml.
    /// </summary>
    public class Product : IEntity
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string CategoryId { get; set; }

        [XmlAttribute]
        public QuantityUnit QuantityUnit { get; set; }

        [XmlAttribute]
        public int Order { get; set; }

        /// <summary>
        /// Price from before prices were kept per market; the integrity check moves it.
        /// </summary>
        [XmlAttribute]
        public double Price { get; set; }

        [XmlAttribute]
        public bool IsMigrated { get; set; }

        [XmlAttribute]
        public bool OnAllMarkets { get; set; }

        public Product()
        {
        }

        /// <summary>
        /// The unit's short text, as in "price/unit".
        /// </summary>
        public string ShortStringQuantityUnit()
        {
            switch (QuantityUnit)
            {
                case QuantityUnit.Kg: return TextUI.Kg;
                case QuantityUnit.gr: return TextUI.gr;
                case QuantityUnit.lb: return TextUI.lb;
                case QuantityUnit.Oz: return TextUI.Oz;
                case QuantityUnit.Litre: return TextUI.Litre;
                default: return TextUI.Unit;
            }
        }

        /// <summary>
        /// The unit's long text, as in "{quantity} {unit}": the plural texts without their quantity.
        /// </summary>
        public string LongStringQuantityUnit()
        {
            string format;
            switch (QuantityUnit)
            {
                case QuantityUnit.Kg: format = TextUI.Kgs; break;
                case QuantityUnit.gr: format = TextUI.grs; break;
                case QuantityUnit.lb: format = TextUI.lbs; break;
                case QuantityUnit.Oz: format = TextUI.Ozs; break;
                case QuantityUnit.Litre: format = TextUI.Litres; break;
                default: format = TextUI.Units; break;
            }
            return string.Format(format, string.Empty).Trim();
        }
    }
}
