using System;

namespace Optimizer.Objects {
    /// <summary>
    /// Definition (a.k.a. template) of constraints from which constraints are created.
    /// </summary>
    /// <typeparam name="C">Type of indices</typeparam>
    /// <see cref="Constraint{C}"/>
    public abstract class ConstraintDefinition<C> where C : IIndex {
        private string name;
        /// <summary>
        /// Set once Create has run. After that, every mutator that calls CheckModify refuses
        /// changes, and Create refuses to run again.
        /// </summary>
        private bool extracted;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the new constraint</param>
        protected ConstraintDefinition(string name) {
            this.name = name;
            this.extracted = false;
        }

        /// <summary>
        /// Mutator restrictor.
        /// </summary>
        protected void CheckModify() {
            // Subclass mutators must call this before changing state, so a definition cannot
            // change after its rows have been built.
            if (extracted) {
                throw new NotSupportedException("cannot modify constraint after extraction");
            }
        }

        /// <summary>
        /// Retrieve the (default) name of the constraint
        /// </summary>
        /// <returns>Name of the new constraint</returns>
        public virtual string GetName() {
            return name;
        }

        /// <summary>
        /// Set the name of the new constraint
        /// </summary>
        /// <param name="newName">Name of the new constraint</param>
        /// <returns>Self</returns>
        public ConstraintDefinition<C> SetConstraintName(string newName) {
            // Checked before the assignment, so a rejected rename leaves the old name in place.
            CheckModify();
            this.name = newName;
            return this;
        }

        /// <summary>
        /// Name attribute mutators.
        /// </summary>
        public string Name {
            // Goes through the virtual GetName, so a subclass override also changes what this
            // property returns.
            get => GetName();
            // Routed through SetConstraintName, so the property setter gets the same
            // after-extraction check.
            set => SetConstraintName(value);
        }

        /// <summary>
        /// Handler-visited row construction for a new constraint
        /// </summary>
        /// <param name="creator">Constraint-handling object</param>
        public void Create(XPRSprob.ConstraintCreator creator) {
            if (extracted) {
                throw new NotSupportedException("constraint can be extracted only once");
            }
            // The flag is set only after CreateInternal returns. If CreateInternal throws, the
            // definition stays unextracted and modifiable, and Create may be called again.
            CreateInternal(creator);
            extracted = true;
        }

        /// <summary>
        /// Row construction for a new constraint
        /// </summary>
        /// <param name="creator">Constraint-handling object</param>
        protected abstract void CreateInternal(XPRSprob.ConstraintCreator creator);

        /// <summary>
        /// Retrieve the column index assignment object
        /// </summary>
        /// <param name="prob">The owner problem</param>
        /// <returns>Index handler</returns>
        internal abstract IndexHandler<C> GetIndexHandler(XpressProblem prob);
    }
}
