// Stand-in for the Entity Framework 6 provider for MySQL/MariaDB (MySql.Data.Entity), which no registry here serves.
// The provider services and manifest; MySqlSqlGenerator writes the SQL. All I/O goes through MySql.Data.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;
using MySql.Data.MySqlClient;

namespace MySql.Data.Entity
{
    public class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            MySqlCommand cmd = new MySqlCommand();
            cmd.CommandText = new MySqlSqlGenerator(cmd).Generate(tree);
            foreach (var p in tree.Parameters)
                cmd.Parameters.Add(new MySqlParameter { ParameterName = p.Key });
            return CreateCommandDefinition(cmd);
        }

        /// <summary>
        /// Gives a fixed token whatever the connection, whereas the real provider derives it from
        /// the server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "10";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest();
        }
    }

    public class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        const string Types = "<ProviderManifest Namespace='MySql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>"
            + "<Type Name='int' PrimitiveTypeKind='Int32'/><Type Name='datetime' PrimitiveTypeKind='DateTime'><FacetDescriptions><Precision DefaultValue='0' Constant='true'/></FacetDescriptions></Type>"
            + ""
            + "<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions><MaxLength DefaultValue='65535' Constant='true'/>"
            + "<Unicode DefaultValue='true' Constant='true'/><FixedLength DefaultValue='false' Constant='true'/></FacetDescriptions></Type>"
            + "</Types></ProviderManifest>";

        public MySqlProviderManifest() : base(XmlReader.Create(new StringReader(Types))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(((PrimitiveType)storeType.EdmType).GetEdmPrimitiveType());
        }

        /// <summary>
        /// Every kind but Int32 and DateTime maps to text here, while the real manifest maps each
        /// EDM type to its own MySQL type.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            string name = kind == PrimitiveTypeKind.Int32 ? "int" : kind == PrimitiveTypeKind.DateTime ? "datetime" : "text";
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }
    }
}
