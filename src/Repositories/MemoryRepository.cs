/*
 * Keeps each entity type in a dictionary keyed by id and mirrors it to <Type>.xml in a data folder
 * next to the executable. Create, Update and Delete change the dictionary and queue a save through
 * CarroThreads unless a transaction is open. CommitTransaction then saves once. ImportRepository
 * merges another folder's file using one such transaction. The ProductMarket repository adds
 * lookups by product and market pair by scanning all values.
 */
namespace CarroDeLaCompra.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;

    using CarroDeLaCompra.Entities;

    public abstract class MemoryRepositoryBase<TEntity> : IRespository<TEntity>
        where TEntity : IEntity
    {
        /// <summary>
        /// While set, changes stay only in memory until CommitTransaction. It is a single flag, so
        /// nested transactions are not counted and the first commit ends them all.
        /// </summary>
        private bool _inTransaction;

        /// <summary>
        /// The dictionary that is saved; a load replaces it as a whole.
        /// </summary>
        public SerializableDictionary<string, TEntity> Entities { get; private set; }

        protected MemoryRepositoryBase()
        {
            Entities = new SerializableDictionary<string, TEntity>();
            // Loading happens in the constructor; a missing or unreadable file leaves the
            // repository empty, and an unreadable one is first copied to <Type>.xml.bad.
            ReadRepository();
        }

        public virtual string Create(TEntity entity)
        {
            // Any Id already on the entity is replaced by a fresh GUID, so Create never overwrites
            // an existing entry.
            var guid = Guid.NewGuid();
            entity.Id = guid.ToString();
            Entities[entity.Id] = entity;
            if(!_inTransaction)
            {
                ThreadSaveRepository();
            }
            return entity.Id;
        }

        public virtual bool Update(TEntity entity)
        {
            // An unknown id is neither added nor saved, and the caller gets false.
            if(!Entities.ContainsKey(entity.Id))
            {
                return false;
            }
            Entities[entity.Id] = entity;
            if(!_inTransaction )
            {
                ThreadSaveRepository();
            }
            return true;
        }

        public bool Delete(TEntity entity)
        {
            return Delete(entity.Id);
        }

        public virtual bool Delete(string entityId)
        {
            // A save is queued even when nothing was removed; the result then is false.
            var result = Entities.Remove(entityId);
            if(!_inTransaction )
            {
                ThreadSaveRepository();
            }
            return result;
        }

        public virtual TEntity Get(string entityId)
        {
            // A missing id returns default(TEntity), null for class entities. TryGetValue throws
            // on a null id.
            TEntity result = default(TEntity);
            Entities.TryGetValue(entityId, out result);
            return result;
        }

        public IEnumerable<TEntity> GetAll()
        {
            // A live view of the dictionary's values, not a copy. It sees later changes, and
            // enumerating it while an entry is added or removed throws.
            return Entities.Values;
        }

        public bool Exist(string entityId)
        {
            return Entities.ContainsKey(entityId);
        }

        public void StartTransaction()
        {
            _inTransaction = true;
        }

        public void CommitTransaction() 
        { 
            // The save is queued before the flag clears, so all changes made during the
            // transaction go out in one write.
            ThreadSaveRepository();
            _inTransaction = false;
        }

        public int Count
        {
            get { return Entities.Count; }
        }

        private void ThreadSaveRepository()
        {
            // Saving goes through CarroThreads. PresenterBase.Exit calls CarroThreads.WaitToEnd
            // before Application.Exit.
            CarroThreads.SetThread(SaveRepository);
        }

        private void SaveRepository()
        {
            // Any error while serializing or writing is swallowed, so a failed save leaves no
            // trace beyond the file's contents.
            var serializer = new XmlSerializer(typeof(SerializableDictionary<string, TEntity>));
            if(!Directory.Exists(CurrentDataDirectory))
            {
                Directory.CreateDirectory(CurrentDataDirectory);
            }
            // One file per entity type, for example Market.xml for Market.
            var filename = Path.Combine(CurrentDataDirectory, typeof(TEntity).Name + ".xml");
            try
            {
                var ms = new MemoryStream();
                var ns = new XmlSerializerNamespaces();
                // An empty prefix and namespace keep the default xmlns declarations out of the
                // root element.
                ns.Add("", "");
                // Serializing into memory first means a serialization error happens before the
                // file is opened. The old file then stays intact instead of being truncated by
                // FileMode.Create.
                serializer.Serialize(ms, Entities, ns);
                ms.Position = 0;
                using (var writer = new BinaryWriter(File.Open(filename, FileMode.Create)))
                {
                    writer.Write(ms.ToArray());
                    writer.Close();
                }
            }
            catch
            {
            }
        }
	
	    private void ReadRepository()
	    {
		    Entities = ReadRepository(CurrentDataDirectory);
	    }

	    /// <summary>
	    /// Ids already present are overwritten by the imported entity, and entities absent from the
	    /// import are kept. The transaction turns the merge into one save.
	    /// </summary>
	    public void ImportRepository(string directory)
	    {
		    StartTransaction();
            foreach (var entity in ReadRepository(directory).Values)
            {
                Entities[entity.Id] = entity;
            }
            CommitTransaction();
	    }

	    /// <summary>
	    /// Returns an empty dictionary when the file is missing or cannot be parsed.
	    /// </summary>
	    private SerializableDictionary<string, TEntity> ReadRepository(string directory)
        {
            var entities = new SerializableDictionary<string, TEntity>();
	    	var serializer = new XmlSerializer(typeof(SerializableDictionary<string, TEntity>));
            var filename = Path.Combine(directory, typeof(TEntity).Name + ".xml");
            if (File.Exists(filename))
            {
                using (var reader = new StreamReader(filename))
                {
                    try
                    {
                        entities = (SerializableDictionary<string, TEntity>)serializer.Deserialize(reader);
                    }
                    catch
                    {
                        // Kept aside, so the next save does not overwrite the only copy of the data.
                        File.Copy(filename, filename + ".bad", true);
                    }
                    reader.Close();
                }
            }
            return entities;
        }

        /// <summary>
        /// A data folder in the executable's directory. SaveRepository creates it when missing.
        /// </summary>
        public static string CurrentDataDirectory {
	    	get { return Path.Combine(CurrentDirectory, "data"); }
	    }

        public static string CurrentDirectory {
	    	// CodeBase is the assembly's file:// address; its local path keeps data next to the executable.
	    	get {  return Path.GetDirectoryName( new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath); }
	    }
    }

    public class MemoryProductsMarketRepository : MemoryRepositoryBase<ProductMarket>, IProductsMarketRepository
    {
        public double GetPrice(string productId, string marketId)
        {
            // Takes the first link matching both ids. With no link the price is 0.
            var groupMarket = Entities.Values.Where(x => x.ProductId == productId && x.MarketId == marketId).FirstOrDefault();
            return groupMarket == null ? 0 : groupMarket.Price;
        }

        public bool Exist(string productId, string marketId)
        {
            return (Entities.Values.Where(x => x.ProductId == productId && x.MarketId == marketId).FirstOrDefault() != null);
        }

        public IEnumerable<ProductMarket> FindByProduct(string productId)
        {
            return Entities.Values.Where(x => x.ProductId == productId);
        }

        public ProductMarket Get(string productId, string marketId)
        {
            return Entities.Values.Where(x => x.ProductId == productId && x.MarketId == marketId).FirstOrDefault();
        }

        /// <summary>
        /// Every product link for that market, found by scanning all values.
        /// </summary>
        public IEnumerable<ProductMarket> FinByMarket(string marketId)
        {
            return Entities.Values.Where(x => x.MarketId == marketId);
        }
    }
}
