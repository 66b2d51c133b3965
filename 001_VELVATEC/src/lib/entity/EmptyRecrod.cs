/*
 * An IRecord whose GetRecordType always returns the NO_RECORD constant, 0.
 */
namespace VELVATEC.lib.entity
{
    class EmptyRecrod : IRecord
    {
        private const int NO_RECORD = 0;

        public EmptyRecrod()
        {
        }

        public int GetRecordType()
        {
            return NO_RECORD;
        }
    }
}
