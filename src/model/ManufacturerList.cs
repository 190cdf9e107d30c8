/*
 * Internal wrapper that exposes a list of Manufacturer as manufacturers. The constructor stores
 * the given reference, so later changes to that list show through this object.
 */
using System.Collections.Generic;

namespace net.ralmero.rcsdk.model
{
    class ManufacturerList
    {
        private List<Manufacturer> _manufacturerList;

        public List<Manufacturer> manufacturers
        {
            get { return _manufacturerList; }
            set { _manufacturerList = value; }
        }

        public ManufacturerList(List<Manufacturer> manufacturers)
        {
            this.manufacturers = manufacturers;
        }
    }
}
