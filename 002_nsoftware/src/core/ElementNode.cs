/*
 * Builds a tree of element nodes, each holding prefix, namespace, local and qualified names plus
 * three lists passed in at construction. AddChild links a child to its parent and records it both
 * in four private lists and in a table of buckets keyed by qualified name. IndexOfName searches
 * those lists by name, and its result can be handed to GetChild.
 */
namespace nsoftware.core
{
    using nsoftware.core.j2cs;
    using System.Collections;

    internal class ElementNode
	{

        internal ElementNode Parent;

        internal nsoftware.core.j2cs.ibq31t Prefix;

        internal nsoftware.core.j2cs.ibq31t Namespace;

        internal nsoftware.core.j2cs.ibq31t LocalName;

        /// <summary>
        /// Set once in the constructor from Prefix and LocalName through a, so assigning Prefix or
        /// LocalName later leaves it unchanged.
        /// </summary>
        internal nsoftware.core.j2cs.ibq31t QualifiedName;

        internal nsoftware.core.j2cs.ibq31b InitListA;

        internal nsoftware.core.j2cs.ibq31b InitListB;

        internal nsoftware.core.j2cs.ibq31b InitListC;

        internal nsoftware.core.j2cs.ibq31b ExtraListA = new nsoftware.core.j2cs.ibq31b();

        internal nsoftware.core.j2cs.ibq31b ExtraListB = new nsoftware.core.j2cs.ibq31b();

        /// <summary>
        /// Only AddChild changes this list and the three name lists below, always together and for
        /// the same child.
        /// </summary>
        private nsoftware.core.j2cs.ibq31b children = new nsoftware.core.j2cs.ibq31b();

        private nsoftware.core.j2cs.ibq31b childNamespaces = new nsoftware.core.j2cs.ibq31b();

        private nsoftware.core.j2cs.ibq31b childLocalNames = new nsoftware.core.j2cs.ibq31b();

        private nsoftware.core.j2cs.ibq31b childQualifiedNames = new nsoftware.core.j2cs.ibq31b();

        /// <summary>
        /// Maps a child's QualifiedName to a list of every child added under that name, so children
        /// sharing a name share one bucket.
        /// </summary>
        internal Hashtable ChildrenByName = new Hashtable();

        internal nsoftware.core.j2cs.ibq31a Properties = new nsoftware.core.j2cs.ibq31a();

        internal ElementNode(ElementNode parent, nsoftware.core.j2cs.ibq31t prefix, nsoftware.core.j2cs.ibq31t namespaceName, nsoftware.core.j2cs.ibq31t localName, nsoftware.core.j2cs.ibq31b listA, nsoftware.core.j2cs.ibq31b listB, nsoftware.core.j2cs.ibq31b listC)
        {
            this.Parent = parent;
            this.Prefix = prefix;
            this.Namespace = namespaceName;
            this.LocalName = localName;
            this.QualifiedName = nsoftware.core.j2cs.ibq31t.a(prefix,localName);
            this.InitListA = listA;
            this.InitListB = listB;
            this.InitListC = listC;
        }

        public int ChildCount()
        {
            return this.children.c();
        }

        private nsoftware.core.j2cs.ibq31b GetChildrenNamed(nsoftware.core.j2cs.ibq31t name)
        {
            // Hashtable returns null for an absent key, which AddChild uses as its cue to create a
            // new bucket.
            return (nsoftware.core.j2cs.ibq31b)this.ChildrenByName[name];
        }

        public void AddChild(ElementNode child)
        {
            this.children.d(child);
            this.childNamespaces.d(child.Namespace);
            this.childQualifiedNames.d(child.QualifiedName);
            this.childLocalNames.d(child.LocalName);
            // Replaces whatever parent the child was constructed with.
            child.Parent = this;
            nsoftware.core.j2cs.ibq31b list = this.GetChildrenNamed(child.QualifiedName);
            if (list == null)
            {
                list = new nsoftware.core.j2cs.ibq31b();
                this.ChildrenByName[child.QualifiedName] = list;
            }

            list.d(child);
            return;
        }

        public int IndexOfName(nsoftware.core.j2cs.ibq31t name)
        {
            // Tries the namespace list first, then the qualified name list, then the local name
            // list. The first result other than -1 wins, and -1 comes back if all three searches
            // give -1.
            int index = this.childNamespaces.b(name);
            if (index == -1)
            {
                index = this.childQualifiedNames.b(name);
            }

            if (index == -1)
            {
                index = this.childLocalNames.b(name);
            }

            return index;
        }

        public ElementNode GetChild(int index)
        {
            // The cast throws if the stored item is not an ElementNode.
            ElementNode child = (ElementNode)this.children.b(index);
            return child;
        }
    }

}
