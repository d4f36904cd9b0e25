/*
 * Holds one dated quantity reading for a product, with every property serialized as an XML
 * attribute.
 */
namespace CarroDeLaCompra.Entities
{
    using System;
    using System.Xml.Serialization;


    public class ProductStatistic : IEntity
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string ProductId { get; set; }

        [XmlAttribute]
        public double Quantity { get; set; }

        [XmlAttribute]
        public DateTime DateTime { get; set; }
    }
}
