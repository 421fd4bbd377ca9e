using System;
using System.IO;
using System.Numerics;

namespace IxleNia_Version1
{
    /// <summary>
    /// A constant is identified by its name alone; d_value and z_value are both kept and saved, and
    /// property tells which of them applies.
    /// </summary>
    public class MVConstDefinition : IEquatable<MVConstDefinition>
    {
        public enum mvConstProperty
        {
            REAL = 1,
            COMPLEX = 2
        }

        public String name;
        public double d_value = 0.0;
        public Complex z_value = 0.0;

        public Int32 property;

        public MVConstDefinition getCopy()
        {
            MVConstDefinition tmpMVConstDefinition = new MVConstDefinition();
            copyTo(tmpMVConstDefinition);
            return tmpMVConstDefinition;
        }

        public void copyTo(MVConstDefinition cp)
        {
            cp.name = name;
            cp.d_value = d_value;
            cp.z_value = z_value;

            cp.property = property;
        }

		/// <summary>
		/// Two constants with the same name are equal even if their values or property differ. The
		/// comparison is case-sensitive and culture-aware, and two null names compare equal.
		/// </summary>
		public bool Equals(MVConstDefinition right) {
		    return (string.Compare(name, right.name) == 0);
		}

        public enum mvConstFid
		{
		    FID_NAME = 1,
		    FID_VALUE = 2,
		    FID_PROPERTY = 3,
		    FID_Z_VALUE = 4,
		    FID_END = 999
		}

		/// <summary>
		/// BinaryWriter.Write(string) throws on null, so name must be set before saving.
		/// </summary>
		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)mvConstFid.FID_NAME);
            binWriter.Write(name);

			binWriter.Write((Int32)mvConstFid.FID_PROPERTY);
            binWriter.Write(property);

			binWriter.Write((Int32)mvConstFid.FID_VALUE);
            binWriter.Write(d_value);

			binWriter.Write((Int32)mvConstFid.FID_Z_VALUE);
            binWriter.Write(z_value.Real);
            binWriter.Write(z_value.Imaginary);

			binWriter.Write((Int32)mvConstFid.FID_END);
		}

		/// <summary>
		/// Tags may come in any order and any may be missing; a missing tag leaves the field's
		/// current value in place. An unknown tag returns false with the stream left just after
		/// that tag and the fields read so far already assigned.
		/// </summary>
		public Boolean readFromFile(BinaryReader binReader) {
	        mvConstFid mvFid;
	        double tmpRe, tmpIm;

		    for (mvFid = (mvConstFid) binReader.ReadInt32();
		         mvFid != mvConstFid.FID_END;
		         mvFid = (mvConstFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case mvConstFid.FID_END:
					    break;

					case mvConstFid.FID_NAME:
					    name = binReader.ReadString();
					    break;

					case mvConstFid.FID_PROPERTY:
					    property = binReader.ReadInt32();
					    break;

					case mvConstFid.FID_VALUE:
					    d_value = binReader.ReadDouble();
					    break;

					// The complex value is stored as two doubles, real part first, so the writer
					// and the reader must keep this order.
					case mvConstFid.FID_Z_VALUE:
                        tmpRe = binReader.ReadDouble();
                        tmpIm = binReader.ReadDouble();
                        z_value = new Complex(tmpRe, tmpIm);
					    break;

					default:
						return false;
				};
		    };

		    return true;
		}
    }
}
