// Stand-in for Verion (Verion.Mathematics.Infrastructure.Shapefile.ShapefileParser and .DBase.DbfReadSession):
// reads a .shp with its .dbf through NetTopologySuite.IO.Esri.Shapefile.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetTopologySuite.Features;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using Verion.Mathematics.Infrastructure.Shapefile.DBase;

namespace Verion.Mathematics.Infrastructure.Shapefile
{
    public static class ShapefileParser
    {
        // The shapes with their attributes; session tells the .dbf's fields.
        public static IList<Feature> ReadShapeFile(Stream shp, Stream dbf, out DbfReadSession session)
        {
            using var leitor = NetTopologySuite.IO.Esri.Shapefile.OpenRead(shp, dbf);
            session = new DbfReadSession(leitor.Fields.ToList());
            return leitor.ToList();
        }
    }
}

namespace Verion.Mathematics.Infrastructure.Shapefile.DBase
{
    public class DbfReadSession
    {
        public DbfReadSession(IReadOnlyList<DbfField> fields)
        {
            Fields = fields;
        }

        public IReadOnlyList<DbfField> Fields { get; }
    }
}
