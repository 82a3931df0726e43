/*
 * Marks an enum member with a flag telling whether it is professional-only. AttributeUsage allows
 * it once per field, and the flag can be set only through the constructor.
 */
namespace Cydemex.DirectAccess
{
      using System;
      using System.Security.Cryptography;

      // for handling when attribute is applied to the enum item
      [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
      public class ProfessionalAttribute : Attribute
      {
            public ProfessionalAttribute(bool onlypro)
            {
                  this.ProfessionalOnly = onlypro;
            }

            public bool ProfessionalOnly
            {
                  get;
                  private set;
            }
      }
}
