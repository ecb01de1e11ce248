/*
 * Menu returned by SearchMenuTorneTecAsync, given as a list of AppMenu rows.
 */
using System.Collections.Generic;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Model.Menu
{
    public class MenuActivaResponse
    {
        public List<AppMenu> Menus { get; set; }
    }
}
