/*
 * Defines a nested structure of two string fields inside the module class, whose constructor only
 * passes its arguments to the base object.
 */
namespace CrestronModule_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2
{
    public partial class CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Adds no setup of its own.
        /// </summary>
        public CrestronModuleClass_CRESTRON_WEATHER_UI_PROCESSOR_V1_0_2(string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType) : base(InstanceName, ReferenceID, nEncodingType)
        {
        }

        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {
            /// <summary>
            /// The attribute's first argument is 0 here and 1 on the next field, following their
            /// declaration order.
            /// </summary>
            [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, true)]
            public Crestron.Logos.SplusObjects.CrestronString G_SNVRAMRESET;
            [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, true)]
            public Crestron.Logos.SplusObjects.CrestronString G_SDEFAULTLOCATIONID;

            /// <summary>
            /// Takes the owning object and leaves both fields unassigned.
            /// </summary>
            public SplusNVRAM(Crestron.Logos.SplusObjects.SplusObject __caller__) : base(__caller__)
            {
            }
        }
    }
}
