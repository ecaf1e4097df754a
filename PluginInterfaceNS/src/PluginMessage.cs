/*
 * Holds one user message with a severity and the input row it refers to; the constructor assigns
 * through the property setters, so the type and the row number are normalized on creation.
 */
namespace PluginInterfaceNS
{
    public class PluginMessage
    {
        #region Constructors (1) 
        /// <summary>
        /// The parameters share the property names, so this. is required to reach the properties
        /// rather than the parameters.
        /// </summary>
        public PluginMessage(string Message, PluginMessage.Message_Type MessageType, int RowNumber)
        {
            this.Message = Message;
            this.MessageType = MessageType;
            this.RowNumber = RowNumber;
        }
        #endregion Constructors 

        #region enums(1)
        /// <summary>
        /// Error is the severity level that also serves as the fallback for unknown values.
        /// </summary>
        public enum Message_Type
        {
            Info,
            Warning,
            Error
        }
        #endregion

        #region Properties (3) 
        /// <summary>
        /// The user message.
        /// </summary>
        /// <value>The message.</value>
        private string message;
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        private Message_Type messageType;
        /// <summary>
        /// The enumenrated message type.
        /// </summary>
        /// <value>The type of the message.</value>
        public Message_Type MessageType
        {
            get { return messageType; }
            set
            {
                // Values outside the three named members, such as (Message_Type)7 from a cast,
                // fall to default and are stored as Error.
                switch (value)
                {
                    case Message_Type.Info:
                        messageType = Message_Type.Info;
                        break;
                    case Message_Type.Warning:
                        messageType = Message_Type.Warning;
                        break;
                    case Message_Type.Error:
                        messageType = Message_Type.Error;
                        break;
                    default:
                        messageType = Message_Type.Error;
                        break;
                }
            }
        }
        /// <summary>
        /// The underlying data row in the business input.
        /// </summary>
        /// <value>The row number.</value>
        private int rowNumber;

        public int RowNumber
        {
            get { return rowNumber; }
            set
            {
                // Zero and positive values are kept, and any negative one such as -5 becomes -1,
                // so -1 is the only negative value the property can hold.
                if (value >= 0)
                {
                    rowNumber = value;
                }
                else
                {
                    rowNumber = -1;
                }
            }
        }

        #endregion Properties 
    }
}
