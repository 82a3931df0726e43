#region

using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Cydemex.DirectAccess.DataLayer.Contracts;

#endregion

namespace Cydemex.DirectAccess.DataLayer.Contracts.Data
  {
    [GeneratedCode("LightSpeedModelGenerator","1.0.0.0")]
    [DataContract(Name="ClipboardDatum")] 
    public class ClipboardDatumDto  : InstantTypeModelDtoBase 
    {
          string text;
          string registrationTime;
          byte[] picture;
        public ClipboardDatumDto()
        { 
        } 
        [DataMember]
        public string Text
          {
            get
              {
            return this.text;
              }
            set
              {
            this.text = value;
              }
          }
        [DataMember]
        public string RegistrationTime
          {
            get
              {
            return this.registrationTime;
              }
            set
              {
            this.registrationTime = value;
              }
          }
        [DataMember]
        public byte[] Picture
          {
            get
              {
            return this.picture;
              }
            set
              {
            this.picture = value;
              }
          }
      }
  }
