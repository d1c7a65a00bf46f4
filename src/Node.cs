/*
 * Stores one taxon record (its ID, name, path and level) plus a list of child nodes, so nodes link
 * into a tree; the constructor sets all four values through the properties and starts an empty
 * child list.
 */
using System.Collections.Generic;

namespace DaltaBex
{
    public class Node
    {
        public string _Id = "";
        public string _TaxonName = "";
        public string _TaxonPath = "";
        public short _TaxonLevel = 0;
        /// <summary>
        /// The constructor sets this to an empty list, but the Children setter can replace it with
        /// another list or with null.
        /// </summary>
        public List<Node> _Children;
        public Node(string ID, string TaxonName, string TaxonPath, short TaxonLevel)
        {
            this.ID = ID;
            this.TaxonName = TaxonName;
            this.TaxonPath = TaxonPath;
            this.TaxonLevel = TaxonLevel;
            this._Children = new List<Node>();
        }

        public string ID { get { return _Id; } set { _Id = value; } }
        public string TaxonName { get { return _TaxonName; } set { _TaxonName = value; } }
        public string TaxonPath { get { return _TaxonPath; } set { _TaxonPath = value; } }
        public short TaxonLevel { get { return _TaxonLevel; } set { _TaxonLevel = value; } }
        public List<Node> Children { get { return _Children; } set { _Children = value; } }
    }
}
