/*
 * Holds one field name and value pair for a report filter. Contains is true when either string is
 * non-empty. Clear sets both to empty strings, which makes Contains false, and assigning either
 * one makes it true again.
 */
namespace _ixvivex.Util
{
    public class ReportFilterResult
    {
        private string fieldValue;
        
        public string FieldValue
        {
            get { return fieldValue; }
            set { fieldValue = value; }
        }

        private string fieldName;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        public void Clear() 
        {
            this.fieldValue = "";
            this.fieldName = "";
        }
        public bool Contains
        {
            get
            {
                // Values that were never assigned are null, and count as empty like the values
                // Clear leaves.
                if (!string.IsNullOrEmpty(fieldValue) || !string.IsNullOrEmpty(fieldName))
                    return true;
                return false;
            }
        }
    }
    
}
