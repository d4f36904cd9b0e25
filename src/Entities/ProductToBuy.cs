/*
 * Defines the XML-serializable quantity record: product, identifier, quantity and note are written
 * as attributes, and RecipeDetail adds the identifier of the recipe it belongs to.
 */
using System.Xml.Serialization;
using CarroDeLaCompra.Repositories;

namespace CarroDeLaCompra.Entities {

    public class QuantityBase : IEntity {
        [XmlAttribute]
        public string ProductId { get; set;}
        [XmlAttribute]
        public string Id { get; set; }
        [XmlAttribute]
        public double Quantity { get; set; }
        [XmlAttribute]
        public string Note { get; set; }
    }

    /// <summary>
    /// Detalle de la receta
    /// </summary>
    public class RecipeDetail : QuantityBase {
        [XmlAttribute]
        public string RecipeId { get; set; }
    }

}
