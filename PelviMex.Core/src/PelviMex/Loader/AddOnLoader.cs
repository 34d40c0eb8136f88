/*
 * Finds add-on types by reflection and keeps one record per singleton type, keyed by its full
 * name; each record moves from Known to Waiting to Loaded, Hidden or Failed. A request moves the
 * matching Known types to Waiting. Each of them then waits, goal by goal, for its dependencies,
 * and is then created, given its host and, unless it is in observation mode, delivered. Delivery
 * records the add-on under its type id and provider id and calls the event, category subscribers
 * and one-off waiters. After each step, requested categories whose add-ons are all settled are
 * reported finished.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using PelviMex.AddOn;

namespace PelviMex.Loader
{
    /// <summary>
    /// Loads the add-ons: reads the add-on assemblies of a location, finds their singletons (by their attributes) and
    /// their view and logical categories, and creates each singleton when a category asks for it (or at once, for those
    /// in no logical category) as soon as the goals it depends on are complete. Ids are the singletons' full type names.
    /// </summary>
    public class AddOnLoader : IAddOnLoader, IAssemblyAndAddonLoaderPrivate
    {
        /// <summary>
        /// The order matters: FinishLoadedCategories treats Loaded and every state after it as
        /// settled.
        /// </summary>
        private enum State { Known, Waiting, Loaded, Hidden, Failed }

        /// <summary>What the meta data scan found about one singleton type, and how far it is loaded.</summary>
        private class AddOnType
        {
            public Type Type;
            public string Id;
            public List<string> LogicalCategoryIds;
            public Type[] Dependencies;
            public State State;
        }

        /// <summary>
        /// A caller's handler together with the category ids it asked for, checked against each
        /// add-on delivered afterwards.
        /// </summary>
        private class Subscription
        {
            public HashSet<string> LogicalCategoryIds;
            public AddOnLoadedEventHandler Handler;
        }

        /// <summary>
        /// Guards every collection and flag below; handlers, goals and add-on code are called only
        /// after it has been released.
        /// </summary>
        private readonly object sync = new object();
        private readonly string baseDirectory;
        private readonly Dictionary<string, AddOnType> addOnTypes = new Dictionary<string, AddOnType>();
        /// <summary>
        /// Each loaded add-on appears under its type id and under its provider's own id, which may
        /// be the same key.
        /// </summary>
        private readonly Dictionary<string, LoadedAddOn> loaded = new Dictionary<string, LoadedAddOn>();
        /// <summary>
        /// Callbacks for ids that are not loaded yet; they are removed and run when an add-on with
        /// that id is delivered.
        /// </summary>
        private readonly Dictionary<string, List<Action<ITypeProvider>>> additionSubscribers = new Dictionary<string, List<Action<ITypeProvider>>>();
        private readonly List<Subscription> subscriptions = new List<Subscription>();
        /// <summary>
        /// Categories asked for so far; they are asked for again when new assemblies arrive, and
        /// checked for completion after each step.
        /// </summary>
        private readonly HashSet<string> requestedLogicalCategories = new HashSet<string>();
        /// <summary>
        /// Applies only to types read after the ids were added, since ReadType checks it when
        /// registering.
        /// </summary>
        private readonly HashSet<string> idsToSkip = new HashSet<string>();
        private bool addOnLoadingHasBegun;

        /// <summary>The add-ons of <see cref="AssemblyLocation.AddOns"/> are read from the AddOns folder in <paramref name="baseDirectory"/>, the program's folder.</summary>
        public AddOnLoader(string baseDirectory)
        {
            this.baseDirectory = baseDirectory;
        }

        private static ILog Log
        {
            get { return Core.Instance.GetLogger(typeof(AddOnLoader)); }
        }

        public event AddOnLoadedEventHandler AddOnLoaded;
        public event Action<AssemblyLocation> AssembliesLoaded;
        public bool ExitSignaled { get; set; }

        #region IAssemblyAndAddonLoader

        /// <summary>AddOns and TestAddOns lie in the program's folder, the downloaded and cached ones in the program's data folder.</summary>
        public string GetDirectory(AssemblyLocation assemblyLocation)
        {
            if (assemblyLocation == AssemblyLocation.AddOns || assemblyLocation == AssemblyLocation.TestAddOns)
            {
                return Path.Combine(baseDirectory, assemblyLocation.ToString());
            }
            // Every other location maps to a folder under the machine-wide application data
            // folder, named after the location.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelvaTo", assemblyLocation.ToString());
        }

        public void SetAddOnProcessUniqueIdentitiesToSkipLoading(IEnumerable<IProcessUniqueIdentification> addOnPUIDs)
        {
            lock (sync)
            {
                foreach (IProcessUniqueIdentification id in addOnPUIDs)
                {
                    idsToSkip.Add(id.Id);
                }
            }
        }

        /// <summary>Reads the add-on assemblies of the AddOns folder, then completes <see cref="AddOnMetaDataLoaded"/>.</summary>
        public void BeginLoadingMetadataFromAssemblies()
        {
            string directory = GetDirectory(AssemblyLocation.AddOns);
            // A missing AddOns folder just means no add-ons; the metadata goal still completes.
            LoadMetadata(Directory.Exists(directory) ? Directory.GetFiles(directory, "*.dll") : new string[0]);
            // Completed even when nothing was read, so whatever waits on it can go on.
            AddOnMetaDataLoaded.Instance.OnComplete();
            OnAssembliesLoaded(AssemblyLocation.AddOns);
        }

        /// <summary>Creates the singletons that belong to no logical category; those of a category wait until it is asked for.</summary>
        public void BeginLoadingAddOns()
        {
            lock (sync)
            {
                // Only after this flag is set do newly added assemblies start their uncategorized
                // add-ons at once.
                addOnLoadingHasBegun = true;
            }
            LoadUncategorized();
        }

        public bool AddOnLoadingHasBegun()
        {
            lock (sync)
            {
                return addOnLoadingHasBegun;
            }
        }

        public void BeginLoadingAddonsFromNewAssemblies(AssemblyLocation assemblyLocation, IEnumerable<string> assemblyNames)
        {
            string directory = GetDirectory(assemblyLocation);
            LoadMetadata(assemblyNames.Select(name => Path.Combine(directory, name)));
            OnAssembliesLoaded(assemblyLocation);
            // Before BeginLoadingAddOns, new uncategorized types stay Known and are started when
            // it runs.
            if (AddOnLoadingHasBegun())
            {
                LoadUncategorized();
            }
            List<string> categories;
            lock (sync)
            {
                // Copied under the lock because LoadLogicalCategory takes the lock and adds to
                // this set itself.
                categories = requestedLogicalCategories.ToList();
            }
            // Asking again starts the new assemblies' types that are still Known; types already
            // Waiting or beyond are skipped by Request.
            categories.ForEach(LoadLogicalCategory);
        }

        private void OnAssembliesLoaded(AssemblyLocation location)
        {
            // Copied to a local so the delegate cannot become null between the check and the call.
            Action<AssemblyLocation> handler = AssembliesLoaded;
            if (handler != null)
            {
                handler(location);
            }
        }

        #endregion

        #region Meta data

        private void LoadMetadata(IEnumerable<string> assemblyPaths)
        {
            foreach (string path in assemblyPaths)
            {
                Assembly assembly;
                try
                {
                    // A file that does not load as an assembly is logged and skipped, and the rest
                    // of the list is still read.
                    assembly = Assembly.LoadFrom(path);
                }
                catch (Exception e)
                {
                    Log.Warn("Not an add-on assembly: " + path + ": " + e.Message);
                    continue;
                }
                foreach (Type type in GetLoadableTypes(assembly))
                {
                    try
                    {
                        // A type that fails to read is logged and does not stop the rest of the
                        // assembly.
                        ReadType(type);
                    }
                    catch (Exception e)
                    {
                        Log.Warn("Add-on type " + type.FullName + " not read: " + e.Message);
                    }
                }
            }
        }

        /// <summary>The types of the assembly that load here; those that need an assembly that is missing (WPF under Mono) are left out.</summary>
        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // ReflectionTypeLoadException holds null for each type that failed to load; the
                // others are still read.
                return e.Types.Where(type => type != null);
            }
        }

        private void ReadType(Type type)
        {
            // Abstract types, which include static classes, and open generic types cannot be
            // created.
            if (type.IsAbstract || type.ContainsGenericParameters)
            {
                return;
            }
            // A category type gets its instance made even when it is not a singleton; inherited
            // category attributes count too.
            if (type.IsDefined(typeof(ViewCategoryAttribute), true) || type.IsDefined(typeof(LogicalCategoryAttribute), true))
            {
                EnsureCategoryInstance(type);
            }
            // Only a SingletonAttribute declared on the type itself counts; unlike the lookups
            // around it, inherited attributes are not searched.
            if (!type.IsDefined(typeof(SingletonAttribute), false))
            {
                return;
            }
            var logicalCategories = (LogicalCategoriesAttribute)type.GetCustomAttributes(typeof(LogicalCategoriesAttribute), true).FirstOrDefault();
            // The filter stops a LogicalCategoriesAttribute from being taken as the list of goals.
            var dependencies = type.GetCustomAttributes(typeof(DependenciesAttribute), true).OfType<DependenciesAttribute>()
                .FirstOrDefault(attribute => !(attribute is LogicalCategoriesAttribute));
            // Category ids and dependencies both default to empty, so a type with neither is
            // uncategorized and is created as soon as it is requested.
            var addOnType = new AddOnType
            {
                Type = type,
                Id = type.FullName,
                LogicalCategoryIds = logicalCategories == null ? new List<string>() : logicalCategories.Dependencies.Select(t => t.FullName).ToList(),
                Dependencies = dependencies == null ? new Type[0] : dependencies.Dependencies
            };
            lock (sync)
            {
                // The first type read for an id wins, and a later type with the same full name is
                // ignored, as is an id marked to skip.
                if (!addOnTypes.ContainsKey(addOnType.Id) && !idsToSkip.Contains(addOnType.Id))
                {
                    addOnTypes.Add(addOnType.Id, addOnType);
                }
            }
            if (logicalCategories != null)
            {
                // The categories the add-on names get their instances too, but only those that
                // carry LogicalCategoryAttribute.
                logicalCategories.Dependencies.Where(t => t.IsDefined(typeof(LogicalCategoryAttribute), true)).ToList().ForEach(EnsureCategoryInstance);
            }
        }

        /// <summary>A category's one instance is made by its static constructors (and those of its bases), which register it.</summary>
        private static void EnsureCategoryInstance(Type type)
        {
            // Walks up the bases, stopping before object; RunClassConstructor runs each static
            // constructor at most once, so repeated calls do nothing more.
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            }
        }

        #endregion

        #region Loading

        private void LoadUncategorized()
        {
            Request(addOn => addOn.LogicalCategoryIds.Count == 0);
        }

        /// <summary>Creates the singletons of a logical category (each once its goals are complete).</summary>
        public void LoadLogicalCategory(IProcessUniqueIdentification logicalCategoryId)
        {
            LoadLogicalCategory(logicalCategoryId.Id);
        }

        private void LoadLogicalCategory(string logicalCategoryId)
        {
            lock (sync)
            {
                // Recorded before the request so that later assemblies and completion checks
                // include this category.
                requestedLogicalCategories.Add(logicalCategoryId);
            }
            Request(addOn => addOn.LogicalCategoryIds.Contains(logicalCategoryId));
        }

        private void Request(Func<AddOnType, bool> which)
        {
            List<AddOnType> toLoad;
            lock (sync)
            {
                // Only Known types are taken, and they are moved to Waiting under the lock, so
                // concurrent requests cannot start the same add-on twice.
                toLoad = addOnTypes.Values.Where(addOn => addOn.State == State.Known && which(addOn)).ToList();
                toLoad.ForEach(addOn => addOn.State = State.Waiting);
            }
            foreach (AddOnType addOn in toLoad)
            {
                // Runs outside the lock, since it may create and deliver the add-on at once, which
                // takes the lock again and calls out.
                WaitForDependencies(addOn, 0);
            }
            // Also reports categories that finish without any delivery, for example when all their
            // add-ons failed.
            FinishLoadedCategories();
        }

        /// <summary>Each asked-for logical category whose add-ons are all loaded, hidden or failed has finished loading.</summary>
        private void FinishLoadedCategories()
        {
            List<string> finished;
            lock (sync)
            {
                // A category with no add-on at all finishes at once, and a finished category is
                // reported again on each later check.
                finished = requestedLogicalCategories.Where(id => addOnTypes.Values.All(addOn => addOn.State >= State.Loaded || !addOn.LogicalCategoryIds.Contains(id))).ToList();
            }
            finished.ForEach(id => Core.Instance.LogicalCategories.FinishLoading(new StringToIProcessUniqueIdentification(id)));
        }

        /// <summary>Goes through the add-on's goals from <paramref name="index"/> on; at the first incomplete one it waits for its completion.</summary>
        private void WaitForDependencies(AddOnType addOn, int index)
        {
            // Goals are checked in order; a pending goal ends this loop, and its callback resumes
            // from the following index.
            for (; index < addOn.Dependencies.Length; index++)
            {
                IGoal goal = FindGoal(addOn.Dependencies[index]);
                if (goal == null)
                {
                    Log.Warn("Add-on " + addOn.Id + " depends on " + addOn.Dependencies[index].FullName + ", which is no goal");
                    // The add-on stays Failed and is not requested again, since Request takes only
                    // Known types.
                    addOn.State = State.Failed;
                    return;
                }
                // Copied so the callback sees this step's position rather than the loop variable.
                int next = index + 1;
                // When the call returns true the loop goes on to the next goal; when it returns
                // false the loop stops, and the subscribed callback continues from next and then
                // rechecks the categories.
                if (!goal.IfNotCompleteSubscribe(completed => { WaitForDependencies(addOn, next); FinishLoadedCategories(); }))
                {
                    return;
                }
            }
            // Reached only after every goal has passed the check.
            Create(addOn);
        }

        /// <summary>A goal is its type's static Instance (a goal's, or a category's goal); the others are found among the goals.</summary>
        private static IGoal FindGoal(Type goalType)
        {
            for (Type type = goalType; type != null; type = type.BaseType)
            {
                // Only members declared on this exact type are looked at; a base's Instance is
                // found on a later step up.
                MemberInfo member = type.GetMember("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).FirstOrDefault();
                object instance = member is FieldInfo ? ((FieldInfo)member).GetValue(null)
                    : member is PropertyInfo ? ((PropertyInfo)member).GetValue(null, null) : null;
                if (instance is IGoal)
                {
                    return (IGoal)instance;
                }
            }
            IGoals goals = Core.Instance.Goals;
            // Types without a static goal Instance are looked up among the goals by full name;
            // null when there is no goal registry.
            return goals == null ? null : goals.FindById(new StringToIProcessUniqueIdentification(goalType.FullName));
        }

        private void Create(AddOnType addOn)
        {
            object instance;
            try
            {
                // true allows a non-public parameterless constructor; a constructor's exception
                // arrives wrapped, so its inner message is logged.
                instance = Activator.CreateInstance(addOn.Type, true);
            }
            catch (Exception e)
            {
                Log.Error("Add-on " + addOn.Id + " could not be created: " + (e.InnerException ?? e).Message);
                addOn.State = State.Failed;
                return;
            }
            var typeProvider = new LoadedAddOn(this, addOn.Id, instance);
            var singleton = instance as ISingleton;
            try
            {
                // When SetHost returns false, the add-on is hidden and not delivered.
                if (singleton != null && !singleton.SetHost(typeProvider))
                {
                    Log.Debug("Add-on " + addOn.Id + " does not take this host");
                    addOn.State = State.Hidden;
                    return;
                }
            }
            catch (Exception e)
            {
                Log.Error("Add-on " + addOn.Id + " failed to take its host: " + e.Message);
                addOn.State = State.Failed;
                return;
            }
            // An add-on in observation mode is created and hosted but left Waiting, so its
            // categories do not count as finished; an instance that is not an ISingleton is
            // delivered at once.
            if (singleton == null || !singleton.ObservationMode)
            {
                Deliver(typeProvider);
            }
        }

        /// <summary>The add-on is loaded: it is told so, then everyone waiting for it, or for its categories, is handed it.</summary>
        internal void Deliver(LoadedAddOn typeProvider)
        {
            AddOnType addOn;
            lock (sync)
            {
                addOn = addOnTypes[typeProvider.TypeId];
                // A second delivery of the same add-on is ignored.
                if (addOn.State == State.Loaded)
                {
                    return;
                }
                addOn.State = State.Loaded;
                // Registered before OnAfterLoaded, where an add-on may look itself up by its id.
                loaded[addOn.Id] = typeProvider;
                // The provider's id may differ from the type id, and both keys point at the same
                // provider.
                loaded[typeProvider.Id] = typeProvider;
            }
            var singleton = typeProvider.Instance as ISingleton;
            if (singleton != null)
            {
                try
                {
                    singleton.OnAfterLoaded();
                }
                catch (Exception e)
                {
                    Log.Error("Add-on " + addOn.Id + " failed once loaded: " + e.Message);
                }
            }
            List<AddOnLoadedEventHandler> handlers;
            var waiting = new List<Action<ITypeProvider>>();
            lock (sync)
            {
                // Subscriptions that share at least one category with this add-on.
                handlers = subscriptions.Where(s => addOn.LogicalCategoryIds.Any(s.LogicalCategoryIds.Contains)).Select(s => s.Handler).ToList();
                // Distinct keeps the waiters from being taken twice when both ids are equal.
                foreach (string id in new[] { addOn.Id, typeProvider.Id }.Distinct())
                {
                    List<Action<ITypeProvider>> onAdded;
                    loaded[id] = typeProvider;
                    if (additionSubscribers.TryGetValue(id, out onAdded))
                    {
                        // Waiters are removed before they run, so each one runs once.
                        additionSubscribers.Remove(id);
                        waiting.AddRange(onAdded);
                    }
                }
            }
            AddOnLoadedEventHandler addOnLoaded = AddOnLoaded;
            if (addOnLoaded != null)
            {
                addOnLoaded(typeProvider);
            }
            // Runs after the global event; the id waiters follow.
            handlers.ForEach(handler => handler(typeProvider));
            waiting.ForEach(onAdded => onAdded(typeProvider));
            FinishLoadedCategories();
        }

        #endregion

        #region IAddOnLoader

        public IEnumerable<ITypeProvider> GetLoadedAndSubscribeToNotLoadedAddonsForLogicalCategoryIds(IEnumerable<IProcessUniqueIdentification> logicalCategoryIds, AddOnLoadedEventHandler addOnLoadedHandler)
        {
            var ids = new HashSet<string>(logicalCategoryIds.Select(id => id.Id));
            List<ITypeProvider> alreadyLoaded;
            lock (sync)
            {
                // Distinct is needed because a provider may be stored under two keys.
                alreadyLoaded = loaded.Values.Distinct().Where(typeProvider => addOnTypes[typeProvider.TypeId].LogicalCategoryIds.Any(ids.Contains)).Cast<ITypeProvider>().ToList();
                // The snapshot and the subscription are taken under one lock, so an add-on
                // delivered later still reaches the handler.
                subscriptions.Add(new Subscription { LogicalCategoryIds = ids, Handler = addOnLoadedHandler });
            }
            foreach (string id in ids)
            {
                // Asking for the categories also starts their add-ons that are still Known.
                LoadLogicalCategory(id);
            }
            return alreadyLoaded;
        }

        public void AddAddOnToContainer(ITypeProvider addOn, IViewContainer viewContainer)
        {
            IActionItem actionItem = addOn.ProvideType<IActionItem>();
            // An action item also serves as the view, so its header and body are added as well.
            IView view = actionItem ?? addOn.ProvideType<IView>();
            if (actionItem != null)
            {
                viewContainer.SetActionItem(actionItem);
            }
            else if (view != null)
            {
                viewContainer.SetView(view);
            }
            if (view != null)
            {
                // The header is added before the body.
                view.AddHeaderToContainer(viewContainer);
                view.AddBodyToContainer(viewContainer);
            }
        }

        public void EnsureLogicalCategoryInstanceForType(IProcessUniqueIdentification logicalCategoryid, Type logicalCategoryType)
        {
            EnsureCategoryInstance(logicalCategoryType);
            LoadLogicalCategory(logicalCategoryid);
        }

        public ITypeProvider GetLoadedAddOnById(IProcessUniqueIdentification id)
        {
            LoadedAddOn typeProvider;
            lock (sync)
            {
                // A null id gives null instead of a lookup.
                return id != null && loaded.TryGetValue(id.Id, out typeProvider) ? typeProvider : null;
            }
        }

        public ISingleton GetLoadedAddOnSingletonById(IProcessUniqueIdentification id)
        {
            ITypeProvider typeProvider = GetLoadedAddOnById(id);
            return typeProvider == null ? null : typeProvider.ProvideType<ISingleton>();
        }

        public void ExecuteOrSubscribeToAddition(IProcessUniqueIdentification id, Action<ITypeProvider> onAdded)
        {
            LoadedAddOn typeProvider;
            lock (sync)
            {
                if (!loaded.TryGetValue(id.Id, out typeProvider))
                {
                    List<Action<ITypeProvider>> waiting;
                    if (!additionSubscribers.TryGetValue(id.Id, out waiting))
                    {
                        additionSubscribers[id.Id] = waiting = new List<Action<ITypeProvider>>();
                    }
                    waiting.Add(onAdded);
                    return;
                }
            }
            onAdded(typeProvider);
        }

        /// <summary>The "version" of the version.properties file beside the add-on's assembly; null without one.</summary>
        public string GetAddOnVersionStringById(IProcessUniqueIdentification id)
        {
            AddOnType addOn;
            lock (sync)
            {
                LoadedAddOn typeProvider;
                // The id may be a loaded add-on's provider id, which is mapped to its type id, or
                // a type id itself.
                if (!addOnTypes.TryGetValue(loaded.TryGetValue(id.Id, out typeProvider) ? typeProvider.TypeId : id.Id, out addOn))
                {
                    return null;
                }
            }
            string file = Path.Combine(Path.GetDirectoryName(addOn.Type.Assembly.Location), "version.properties");
            if (!File.Exists(file))
            {
                return null;
            }
            // Only the first line whose trimmed key is exactly "version" counts; splitting at the
            // first '=' keeps later ones, so "version = 1.2=b" gives "1.2=b".
            return File.ReadAllLines(file).Select(line => line.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2 && pair[0].Trim() == "version").Select(pair => pair[1].Trim()).FirstOrDefault();
        }

        public List<IProcessUniqueIdentification> GetAllLoadedAddonIds()
        {
            lock (sync)
            {
                return loaded.Values.Distinct().Cast<IProcessUniqueIdentification>().ToList();
            }
        }

        /// <summary>The id of the add-on whose class has this name, with or without its namespace; null when none is known.</summary>
        public IProcessUniqueIdentification AttemptGetIdFromClassName(string addonName)
        {
            lock (sync)
            {
                // Matches the full name or the short name; when two add-ons share a short name,
                // whichever the dictionary yields first is returned.
                AddOnType addOn = addOnTypes.Values.FirstOrDefault(a => a.Id == addonName || a.Type.Name == addonName);
                return addOn == null ? null : new StringToIProcessUniqueIdentification(addOn.Id);
            }
        }

        #endregion

        /// <summary>Reads one assembly and loads its singleton <paramref name="typeName"/> (once its goals are complete), handing it to <paramref name="onLoaded"/>.</summary>
        public void LoadAddOnSingletonByAssemblyPathAndTypeNameAsync(string assemblyPath, string typeName, AddOnLoadedEventHandler onLoaded)
        {
            // The type has to be read first, otherwise Request finds nothing to start.
            LoadMetadata(new[] { assemblyPath });
            // Subscribing before the request ensures the callback is in place even when the add-on
            // is created and delivered right away.
            ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification(typeName), addOn => onLoaded(addOn));
            // Starts only this type, and only while it is still Known; an add-on that is already
            // loaded was handed over by the subscription above.
            Request(addOn => addOn.Id == typeName);
        }

        /// <summary>The loaded add-on that wraps this instance, if any.</summary>
        internal ITypeProvider FindByInstance(object instance)
        {
            lock (sync)
            {
                // Compares each provider's Instance with the given object as an object reference.
                return loaded.Values.FirstOrDefault(typeProvider => typeProvider.Instance == instance);
            }
        }
    }
}
