/*
 * Pairs an id string with a status string, both publicly settable. The internal OrderStatusList
 * wraps a list of such pairs.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    public class OrderStatus
    {
        private string _id;
        /// <summary>
        /// status is text here, unlike the int status on Order, so comparing the two needs a
        /// conversion.
        /// </summary>
        private string _status;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
        public override string ToString()
        {
            return "OrderStatus{" +
                    "id='" + id + '\'' +
                    ", status='" + status + '\'' +
                    '}';
        }
    }

    class OrderStatusList
    {
        private List<OrderStatus> _orderstatus;

        /// <summary>
        /// The property is named orderGUIDSList. The constructor keeps the caller's list reference,
        /// not a copy.
        /// </summary>
        public List<OrderStatus> orderGUIDSList
        {
            get { return _orderstatus; }
            set { _orderstatus = value; }
        }

        public OrderStatusList(List<OrderStatus> orderGUIDSList)
        {
            this.orderGUIDSList = orderGUIDSList;
        }
    }
}
