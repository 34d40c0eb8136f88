using System;
using System.Collections.Generic;

namespace PelviMex.Utilities
{
    public abstract class CategoryBase : ICategory, ITypeIsIdentity
    {
        protected ICategoryGoal loadingInstance;
        protected ICategoryGoal loadedInstance;

        ICategoryGoal ICategory.LoadedGoal
        {
            get { return loadedInstance; }
        }

        ICategoryGoal ICategory.LoadingGoal
        {
            get { return loadingInstance; }
        }

        public abstract class CategoryGoalBase : GoalBase, ICategoryGoal
        {
            /// <summary>
            /// Creates a set of instances for the <code>ICategory</code> derived instance.  This method is not
            /// meant to be called outside of an <code>ICategory</code> derived instance's <code>Loading</code> and
            /// <code>Loaded</code> instance creation functions.
            /// 
            /// This method is static to make it clear that there are no class-member side effects.
            /// </summary>
            public static KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> CreatePairForCategory(ICategory cat, CategoryGoalBase goal)
            {
                //do the comparison on LoadedGoal since LoadingGoal instances may match "ignored" instances,
                //while Loaded will never match ignored
                if(cat.LoadedGoal != null)
                {
                    throw new Exception("CreatePairForCategory should only be called one time by its containing category's private construtor.");
                }

                //store the ICategoryGoal and OnComplete method as a KeyValuePair for ease of initialization
                return new KeyValuePair<ICategoryGoal, CategoryGoalOnComplete>(
                    goal,
                    goal.OnComplete);
            }

            public abstract ICategory Category { get; }
        }
    }

    public class CategoryBase<T, D, I> : CategoryBase
        where D: ICategory, new()
        where I: class
    {
        protected delegate void CategoriesAddCategory<TCategory>(TCategory category, CategoryGoalOnComplete loadingCategoryGoalOnComplete,
            CategoryGoalOnComplete loadedCategoryGoalOnComplete);

        /// <summary>
        /// Returns a static instance of type <code>ICategory</code>, created as an instance of <code>D</code>.
        /// </summary>
        protected static readonly ICategory Instance;

        /// <summary>
        /// We keep track of ah instance creation in a static variable.  By initializing instances of this class
        /// within the Instance static member variable, through its constructor, we ensure that no instances of
        /// this class are created outside the scope of generating that instance.
        ///
        /// To enforce this a exception will be thrown if the assumption is ever violated.
        /// </summary>
        protected static readonly bool InitializingInstance;

        static CategoryBase()
        {
            InitializingInstance = true;
            Instance = new D();
            InitializingInstance = false;
        }

        /// <summary>
        /// Initializes the <code>CategoryBase</code> instance.
        /// </summary>
        /// <param name="loadingPair">
        /// Key value pair for the Loading instance and the method to call when the Loading goal has been completed.
        /// </param>
        /// <param name="loadedPair">
        /// Key value pair for the Loaded instance and the method to call when the Loaded goal has been completed.
        /// </param>
        protected void Initialize(KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> loadingPair,
            KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> loadedPair, CategoriesAddCategory<I> adder)
        {
            if(!InitializingInstance)
            {
                throw new Exception("Instances of derived class with constructor calling Initialize should not be instantiated directly.");
            }

            loadingInstance = loadingPair.Key;
            loadedInstance = loadedPair.Key;

            adder(this as I, loadingPair.Value, loadedPair.Value);
        }

        /// <summary>
        /// <code>Loading</code> gathers together all <code>ICategoryGoal</code> instances specified to be loaded
        /// within the outer category instance.
        /// </summary>
        public class Loading : CategoryGoalBase
        {
            /// <summary>
            /// Don't allow more instances to be created than needed.
            /// </summary>
            private Loading()
            {
            }

            public override ICategory Category
            {
                get { return CategoryBase<T, D, I>.Instance; }
            }

            internal static KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> CreateInstanceForCategory(ICategory cat)
            {
                return CreatePairForCategory(cat, new Loading());
            }

            /// <summary>
            /// Gets the static instance of the Loading instance within the outer category.
            /// </summary>
            public static ICategoryGoal Instance
            {
                get
                {
                    return Utilities.CategoryBase<T, D, I>.Instance.LoadingGoal;
                }
            }
        }

        /// <summary>
        /// <code>Loaded</code> gathers together all <code>ICategoryGoal</code> instances specified to be loaded
        /// within the outer category instance.
        /// </summary>
        public class Loaded : CategoryGoalBase
        {
            /// <summary>
            /// Don't allow more instances to be created than needed.
            /// </summary>
            private Loaded()
            {
            }

            public override ICategory Category
            {
                get { return CategoryBase<T, D, I>.Instance; }
            }

            internal static KeyValuePair<ICategoryGoal, CategoryGoalOnComplete> CreateInstanceForCategory(ICategory cat)
            {
                return CreatePairForCategory(cat, new Loaded());
            }

            /// <summary>
            /// Gets the static instance of the Loaded instance within the outer category.
            /// </summary>
            public static ICategoryGoal Instance
            {
                get
                {
                    return Utilities.CategoryBase<T, D, I>.Instance.LoadedGoal;
                }
            }
        }
    }
}
