using System.Xml.Serialization;

namespace CarroDeLaCompra.Entities
{
    /// <summary>
    /// Entidad categoria.
    /// </summary>
    public class Category : IEntity
    {
        /// <summary>
        /// Identificador.
        /// </summary>
        [XmlAttribute()]
        public string Id { get; set; }

        /// <summary>
        /// Nombre de la categoria.
        /// </summary>
        [XmlAttribute()]
        public string Name { get; set; }

        /// <summary>
        /// Orden de la categoria.
        /// </summary>
        [XmlAttribute()]
        public int Order { get; set; }
    }

    /// <summary>
    /// Entidad resultado de realizar operaciones sobre categorias. Hereda de Category.
    /// </summary>
    public class CategoryEx : Category
    {
        /// <summary>
        /// Número de elementos que contiene la categoria.
        /// </summary>
        public int ProductCount { get; set; }

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="category">Categoria básica.</param>
        public CategoryEx(Category category)
        {
            // Copies the base fields one by one; ProductCount starts at zero and must be set by
            // the caller.
            Id = category.Id;
            // A null category argument throws here before any field is copied.
            Name = category.Name;
            // Order is copied too, so a CategoryEx keeps the sort position of its source Category.
            Order = category.Order;
        }
    }
}
