/*
 * Provides completion events for the asynchronous operations of the ModelServiceClient proxy. Each
 * event has its own backing delegate field and explicit add and remove accessors. Every accessor
 * updates its field without a lock. It reads a snapshot, builds a new invocation list with
 * Delegate.Combine or Delegate.Remove, and publishes that list with Interlocked.CompareExchange,
 * retrying whenever another thread changed the field in between. Delegates are immutable and
 * reference writes are atomic, so a reader of a field sees either the old list or the new one,
 * never a partly built one. The events share no state; each accessor pair touches only its own
 * field.
 */
namespace ValroDor.Client.Proxy.ModelServiceProxy
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.Threading;

    public partial class ModelServiceClient : ClientBase<IModelService>, IModelService
    {
        /// <summary>
        /// Subscriptions are kept in a backing field rather than a compiler-generated event field,
        /// so both accessors spell out the compare-and-swap retry loop by hand. Every other event
        /// repeats that loop, changing only the field and the argument type.
        /// </summary>
        public event EventHandler<GetOPCSignalsCompletedEventArgs> GetOPCSignalsCompleted
        {
            // Adding the same handler twice is allowed and yields two entries, so that handler
            // would run twice; nothing checks for duplicates. A null value leaves the list as it
            // was, because Delegate.Combine returns the other operand when one of them is null.
            add
            {
                // The snapshot read here is only a first guess. If another thread writes the field
                // before the swap, the loop does not read the field again; it continues from the
                // fresher value that CompareExchange returns.
                EventHandler<GetOPCSignalsCompletedEventArgs> handler = this.getOPCSignalsCompleted;
                EventHandler<GetOPCSignalsCompletedEventArgs> left;
                do
                {
                    // left fixes the list this pass builds on, so the swap below succeeds only
                    // while the field still refers to exactly this instance.
                    left = handler;
                    // Combine never changes left; it returns a new delegate listing left's entries
                    // followed by value's. Worked case: the field is null and handler A is added.
                    // Combine(null, A) returns A, the swap stores A and returns null, which equals
                    // left, so the loop ends after one pass.
                    EventHandler<GetOPCSignalsCompletedEventArgs> right = (EventHandler<GetOPCSignalsCompletedEventArgs>) Delegate.Combine(left, value);
                    // CompareExchange writes right only if the field still refers to left, and it
                    // always returns what the field held before. Race example: thread one takes a
                    // snapshot of null, then thread two stores B first. Thread one's swap returns
                    // B, which differs from left, so it loops with left = B and stores [B, A] on
                    // its second pass.
                    handler = Interlocked.CompareExchange<EventHandler<GetOPCSignalsCompletedEventArgs>>(ref this.getOPCSignalsCompleted, right, left);
                }
                while (handler != left);
            }
            // Removal mirrors the add loop, so an add and a remove running on different threads at
            // once cannot lose either update. Whichever swap loses the race recomputes its list
            // from the one the winner published.
            remove
            {
                EventHandler<GetOPCSignalsCompletedEventArgs> handler = this.getOPCSignalsCompleted;
                EventHandler<GetOPCSignalsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // Delegate.Remove drops the last occurrence of value's invocation list and
                    // returns left unchanged when value is absent. Examples: removing A from [A,
                    // B, A] gives [A, B]. Removing A from A alone gives null, so the event then
                    // has no subscribers. Removing from a null field gives null, and swapping null
                    // for null ends the loop at once.
                    EventHandler<GetOPCSignalsCompletedEventArgs> right = (EventHandler<GetOPCSignalsCompletedEventArgs>) Delegate.Remove(left, value);
                    // This is the same swap as in add. If it loses a race, the next pass removes
                    // value from the newer list, not the stale snapshot, so a handler another
                    // thread added at the same moment survives.
                    handler = Interlocked.CompareExchange<EventHandler<GetOPCSignalsCompletedEventArgs>>(ref this.getOPCSignalsCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// This event's arguments are plain AsyncCompletedEventArgs, so handlers get only Error,
        /// Cancelled and UserState. The same holds for the other events in the file declared with
        /// that type.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> BatchImportOPCCompleted
        {
            add
            {
                // Each event reads and swaps only its own backing field, so subscribing here never
                // contends with subscribers of GetOPCSignalsCompleted or any other event in this
                // class.
                EventHandler<AsyncCompletedEventArgs> handler = this.batchImportOPCCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // The cast is needed because Delegate.Combine is typed to return Delegate. It
                    // always succeeds here, since both operands are
                    // EventHandler<AsyncCompletedEventArgs> or null.
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.batchImportOPCCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.batchImportOPCCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // If value was never subscribed, Remove returns left itself and the swap
                    // stores the same instance back. The call then completes as a no-op and does
                    // not throw.
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>)Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.batchImportOPCCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Several events here share AsyncCompletedEventArgs but keep separate fields. Attaching
        /// one method to this event and to DeleteDataSourceCompleted stores it in two independent
        /// lists, and removing it from one leaves the other untouched.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> CreateModelSourceCompleted
        {
            add
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.createModelSourceCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Combine(left, value);
                    // The do-while body always runs at least once, so even an uncontended
                    // subscription does one Combine and one CompareExchange. Each extra pass under
                    // contention allocates another combined delegate, which is discarded when its
                    // swap fails.
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.createModelSourceCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.createModelSourceCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.createModelSourceCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Handler order follows subscription order, because Combine appends value after left.
        /// Removing a handler from the middle keeps the relative order of the others; removing B
        /// from [A, B, C] gives [A, C].
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> DeleteDataSourceCompleted
        {
            add
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deleteDataSourceCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>)Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deleteDataSourceCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deleteDataSourceCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>)Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deleteDataSourceCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// This event has an argument type of its own instead of AsyncCompletedEventArgs, but the
        /// accessor logic is the same. Only the field and the generic argument differ, so a change
        /// to the subscription scheme has to be repeated in every accessor pair.
        /// </summary>
        public event EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> CreateCyclicTimeSeriesCompleted
        {
            add
            {
                EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> handler = this.createCyclicTimeSeriesCompleted;
                EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> right = (EventHandler<CreateCyclicTimeSeriesCompletedEventArgs>) Delegate.Combine(left, value);
                    // A failed swap leaves the field untouched. The only write happens inside
                    // CompareExchange, so no thread reading the field can ever see an intermediate
                    // list.
                    handler = Interlocked.CompareExchange<EventHandler<CreateCyclicTimeSeriesCompletedEventArgs>>(ref this.createCyclicTimeSeriesCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> handler = this.createCyclicTimeSeriesCompleted;
                EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // If value is itself a combined delegate such as [A, B], Remove takes it out
                    // only when that exact sequence appears contiguously in the current list. From
                    // [A, B, C] it leaves [C], but from [A, C, B] it removes nothing and returns
                    // the list unchanged.
                    EventHandler<CreateCyclicTimeSeriesCompletedEventArgs> right = (EventHandler<CreateCyclicTimeSeriesCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreateCyclicTimeSeriesCompletedEventArgs>>(ref this.createCyclicTimeSeriesCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Each add or remove publishes a new immutable delegate instead of editing the old one. A
        /// caller that copies the field into a local before invoking it therefore sees a fixed
        /// list, even while these accessors run on other threads.
        /// </summary>
        public event EventHandler<GetDataBaseTablesCompletedEventArgs> GetDataBaseTablesCompleted
        {
            add
            {
                EventHandler<GetDataBaseTablesCompletedEventArgs> handler = this.getDataBaseTablesCompleted;
                EventHandler<GetDataBaseTablesCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<GetDataBaseTablesCompletedEventArgs> right = (EventHandler<GetDataBaseTablesCompletedEventArgs>) Delegate.Combine(left, value);
                    // A thread that loses the race neither blocks nor waits. It retries at once
                    // with the value it was handed, and every failed swap means some other
                    // thread's swap succeeded.
                    handler = Interlocked.CompareExchange<EventHandler<GetDataBaseTablesCompletedEventArgs>>(ref this.getDataBaseTablesCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<GetDataBaseTablesCompletedEventArgs> handler = this.getDataBaseTablesCompleted;
                EventHandler<GetDataBaseTablesCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<GetDataBaseTablesCompletedEventArgs> right = (EventHandler<GetDataBaseTablesCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<GetDataBaseTablesCompletedEventArgs>>(ref this.getDataBaseTablesCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// The loop ends when the value CompareExchange returns equals the snapshot it was given,
        /// which shows that right was actually stored. Any other returned value means the field had
        /// moved on and this pass's result was discarded.
        /// </summary>
        public event EventHandler<GetDataTableColumnsCompletedEventArgs> GetDataTableColumnsCompleted
        {
            add
            {
                EventHandler<GetDataTableColumnsCompletedEventArgs> handler = this.getDataTableColumnsCompleted;
                EventHandler<GetDataTableColumnsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<GetDataTableColumnsCompletedEventArgs> right = (EventHandler<GetDataTableColumnsCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<GetDataTableColumnsCompletedEventArgs>>(ref this.getDataTableColumnsCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<GetDataTableColumnsCompletedEventArgs> handler = this.getDataTableColumnsCompleted;
                EventHandler<GetDataTableColumnsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // Remove returns a new delegate or null and never alters left. The snapshot
                    // therefore stays intact for the comparison that decides whether the loop
                    // ends.
                    EventHandler<GetDataTableColumnsCompletedEventArgs> right = (EventHandler<GetDataTableColumnsCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<GetDataTableColumnsCompletedEventArgs>>(ref this.getDataTableColumnsCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<GetDataBaseSignalsCompletedEventArgs> GetDataBaseSignalsCompleted
        {
            add
            {
                EventHandler<GetDataBaseSignalsCompletedEventArgs> handler = this.getDataBaseSignalsCompleted;
                EventHandler<GetDataBaseSignalsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<GetDataBaseSignalsCompletedEventArgs> right = (EventHandler<GetDataBaseSignalsCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<GetDataBaseSignalsCompletedEventArgs>>(ref this.getDataBaseSignalsCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<GetDataBaseSignalsCompletedEventArgs> handler = this.getDataBaseSignalsCompleted;
                EventHandler<GetDataBaseSignalsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<GetDataBaseSignalsCompletedEventArgs> right = (EventHandler<GetDataBaseSignalsCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<GetDataBaseSignalsCompletedEventArgs>>(ref this.getDataBaseSignalsCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Like every accessor pair here, this one takes no lock, so it never waits on another
        /// thread to release anything. A caller only repeats its own pass when its swap was beaten
        /// by someone else's.
        /// </summary>
        public event EventHandler<CreateOPCDataSourceCompletedEventArgs> CreateOPCDataSourceCompleted
        {
            add
            {
                EventHandler<CreateOPCDataSourceCompletedEventArgs> handler = this.createOPCDataSourceCompleted;
                EventHandler<CreateOPCDataSourceCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreateOPCDataSourceCompletedEventArgs> right = (EventHandler<CreateOPCDataSourceCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreateOPCDataSourceCompletedEventArgs>>(ref this.createOPCDataSourceCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<CreateOPCDataSourceCompletedEventArgs> handler = this.createOPCDataSourceCompleted;
                EventHandler<CreateOPCDataSourceCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreateOPCDataSourceCompletedEventArgs> right = (EventHandler<CreateOPCDataSourceCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreateOPCDataSourceCompletedEventArgs>>(ref this.createOPCDataSourceCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Remove compares delegates by target and method. A handler built from a separate lambda
        /// expression usually does not match the one that was added, so the removal returns the
        /// list unchanged. Keep the instance used for add if it must be removed later.
        /// </summary>
        public event EventHandler<CreateDataSourceCompletedEventArgs> CreateDataSourceCompleted
        {
            add
            {
                EventHandler<CreateDataSourceCompletedEventArgs> handler = this.createDataSourceCompleted;
                EventHandler<CreateDataSourceCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreateDataSourceCompletedEventArgs> right = (EventHandler<CreateDataSourceCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreateDataSourceCompletedEventArgs>>(ref this.createDataSourceCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<CreateDataSourceCompletedEventArgs> handler = this.createDataSourceCompleted;
                EventHandler<CreateDataSourceCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreateDataSourceCompletedEventArgs> right = (EventHandler<CreateDataSourceCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreateDataSourceCompletedEventArgs>>(ref this.createDataSourceCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// A handler that is an instance method holds a reference to its target object. While the
        /// delegate stays in this field and the client is reachable, that object stays reachable
        /// too, until the handler is removed.
        /// </summary>
        public event EventHandler<CreatePointerTimeSeriesCompletedEventArgs> CreatePointerTimeSeriesCompleted
        {
            add
            {
                EventHandler<CreatePointerTimeSeriesCompletedEventArgs> handler = this.createPointerTimeSeriesCompleted;
                EventHandler<CreatePointerTimeSeriesCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreatePointerTimeSeriesCompletedEventArgs> right = (EventHandler<CreatePointerTimeSeriesCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreatePointerTimeSeriesCompletedEventArgs>>(ref this.createPointerTimeSeriesCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<CreatePointerTimeSeriesCompletedEventArgs> handler = this.createPointerTimeSeriesCompleted;
                EventHandler<CreatePointerTimeSeriesCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<CreatePointerTimeSeriesCompletedEventArgs> right = (EventHandler<CreatePointerTimeSeriesCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<CreatePointerTimeSeriesCompletedEventArgs>>(ref this.createPointerTimeSeriesCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Handlers run in the order they were added. Adding A, B, then A again yields [A, B, A],
        /// and one later removal of A leaves [A, B], not [B, A], because the last occurrence is the
        /// one dropped.
        /// </summary>
        public event EventHandler<SaveEnergySchedulleCompletedEventArgs> SaveEnergySchedulleCompleted
        {
            add
            {
                EventHandler<SaveEnergySchedulleCompletedEventArgs> handler = this.saveEnergySchedulleCompleted;
                EventHandler<SaveEnergySchedulleCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveEnergySchedulleCompletedEventArgs> right = (EventHandler<SaveEnergySchedulleCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveEnergySchedulleCompletedEventArgs>>(ref this.saveEnergySchedulleCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<SaveEnergySchedulleCompletedEventArgs> handler = this.saveEnergySchedulleCompleted;
                EventHandler<SaveEnergySchedulleCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveEnergySchedulleCompletedEventArgs> right = (EventHandler<SaveEnergySchedulleCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveEnergySchedulleCompletedEventArgs>>(ref this.saveEnergySchedulleCompleted, right, left);
                }
                while (handler != left);
            }
        }

        /// <summary>
        /// Delete events here come in two shapes. This one, DeleteDataSourceCompleted,
        /// DeleteRiskCompleted and DeletePumpOperatorsCompleted use AsyncCompletedEventArgs.
        /// DeleteLocationsCompleted and DeleteMonitoringStationsCompleted have argument types of
        /// their own. The subscription code is the same for both shapes.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> DeleteEnergySchedulleCompleted
        {
            add
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deleteEnergySchedulleCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deleteEnergySchedulleCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deleteEnergySchedulleCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deleteEnergySchedulleCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<SaveRiskCompletedEventArgs> SaveRiskCompleted
        {
            add
            {
                EventHandler<SaveRiskCompletedEventArgs> handler = this.saveRiskCompleted;
                EventHandler<SaveRiskCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveRiskCompletedEventArgs> right = (EventHandler<SaveRiskCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveRiskCompletedEventArgs>>(ref this.saveRiskCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<SaveRiskCompletedEventArgs> handler = this.saveRiskCompleted;
                EventHandler<SaveRiskCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveRiskCompletedEventArgs> right = (EventHandler<SaveRiskCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveRiskCompletedEventArgs>>(ref this.saveRiskCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteRiskCompleted
        {
            add
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deleteRiskCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deleteRiskCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deleteRiskCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deleteRiskCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<SaveMonitoringLocationCompletedEventArgs> SaveMonitoringLocationCompleted
        {
            add
            {
                EventHandler<SaveMonitoringLocationCompletedEventArgs> handler = this.saveMonitoringLocationCompleted;
                EventHandler<SaveMonitoringLocationCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveMonitoringLocationCompletedEventArgs> right = (EventHandler<SaveMonitoringLocationCompletedEventArgs>) Delegate.Combine(left, value);
                    // Worked case with three threads adding to an empty field at once: the first
                    // swap to run stores its handler, and the other two get it back and retry. One
                    // of those stores a two-entry list, and the last retries again. The result has
                    // three entries, in the order the swaps landed.
                    handler = Interlocked.CompareExchange<EventHandler<SaveMonitoringLocationCompletedEventArgs>>(ref this.saveMonitoringLocationCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<SaveMonitoringLocationCompletedEventArgs> handler = this.saveMonitoringLocationCompleted;
                EventHandler<SaveMonitoringLocationCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveMonitoringLocationCompletedEventArgs> right = (EventHandler<SaveMonitoringLocationCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveMonitoringLocationCompletedEventArgs>>(ref this.saveMonitoringLocationCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<DeleteLocationsCompletedEventArgs> DeleteLocationsCompleted
        {
            add
            {
                EventHandler<DeleteLocationsCompletedEventArgs> handler = this.deleteLocationsCompleted;
                EventHandler<DeleteLocationsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<DeleteLocationsCompletedEventArgs> right = (EventHandler<DeleteLocationsCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<DeleteLocationsCompletedEventArgs>>(ref this.deleteLocationsCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                // A stale first read costs a failed swap, not a lost update. CompareExchange
                // always compares against the live field and returns its current value for the
                // next pass.
                EventHandler<DeleteLocationsCompletedEventArgs> handler = this.deleteLocationsCompleted;
                EventHandler<DeleteLocationsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<DeleteLocationsCompletedEventArgs> right = (EventHandler<DeleteLocationsCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<DeleteLocationsCompletedEventArgs>>(ref this.deleteLocationsCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<SaveMonitoringStationCompletedEventArgs> SaveMonitoringStationCompleted
        {
            add
            {
                EventHandler<SaveMonitoringStationCompletedEventArgs> handler = this.saveMonitoringStationCompleted;
                EventHandler<SaveMonitoringStationCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SaveMonitoringStationCompletedEventArgs> right = (EventHandler<SaveMonitoringStationCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveMonitoringStationCompletedEventArgs>>(ref this.saveMonitoringStationCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<SaveMonitoringStationCompletedEventArgs> handler = this.saveMonitoringStationCompleted;
                EventHandler<SaveMonitoringStationCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // When the list holds a single handler equal to value, Remove returns null.
                    // Storing null returns the field to the empty state, so a later add starts
                    // from the single-pass case traced for GetOPCSignalsCompleted.
                    EventHandler<SaveMonitoringStationCompletedEventArgs> right = (EventHandler<SaveMonitoringStationCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SaveMonitoringStationCompletedEventArgs>>(ref this.saveMonitoringStationCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<DeleteMonitoringStationsCompletedEventArgs> DeleteMonitoringStationsCompleted
        {
            add
            {
                EventHandler<DeleteMonitoringStationsCompletedEventArgs> handler = this.deleteMonitoringStationsCompleted;
                EventHandler<DeleteMonitoringStationsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<DeleteMonitoringStationsCompletedEventArgs> right = (EventHandler<DeleteMonitoringStationsCompletedEventArgs>) Delegate.Combine(left, value);
                    // right is computed before the swap and may be thrown away. Apart from the
                    // swap, the loop body has no side effects, so running it again after a lost
                    // race changes nothing else.
                    handler = Interlocked.CompareExchange<EventHandler<DeleteMonitoringStationsCompletedEventArgs>>(ref this.deleteMonitoringStationsCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<DeleteMonitoringStationsCompletedEventArgs> handler = this.deleteMonitoringStationsCompleted;
                EventHandler<DeleteMonitoringStationsCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<DeleteMonitoringStationsCompletedEventArgs> right = (EventHandler<DeleteMonitoringStationsCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<DeleteMonitoringStationsCompletedEventArgs>>(ref this.deleteMonitoringStationsCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<SavePumpOperatorCompletedEventArgs> SavePumpOperatorCompleted
        {
            add
            {
                EventHandler<SavePumpOperatorCompletedEventArgs> handler = this.savePumpOperatorCompleted;
                EventHandler<SavePumpOperatorCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SavePumpOperatorCompletedEventArgs> right = (EventHandler<SavePumpOperatorCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SavePumpOperatorCompletedEventArgs>>(ref this.savePumpOperatorCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<SavePumpOperatorCompletedEventArgs> handler = this.savePumpOperatorCompleted;
                EventHandler<SavePumpOperatorCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SavePumpOperatorCompletedEventArgs> right = (EventHandler<SavePumpOperatorCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SavePumpOperatorCompletedEventArgs>>(ref this.savePumpOperatorCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeletePumpOperatorsCompleted
        {
            add
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deletePumpOperatorsCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // If value is itself a multicast delegate, all of its entries are appended in
                    // order. Combining [A] with [B, C] yields [A, B, C], and removing [B, C] later
                    // takes both out together.
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deletePumpOperatorsCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.deletePumpOperatorsCompleted;
                EventHandler<AsyncCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<AsyncCompletedEventArgs> right = (EventHandler<AsyncCompletedEventArgs>) Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.deletePumpOperatorsCompleted, right, left);
                }
                while (handler != left);
            }
        }

        public event EventHandler<SavePumpGroupCompletedEventArgs> SavePumpGroupCompleted
        {
            add
            {
                EventHandler<SavePumpGroupCompletedEventArgs> handler = this.savePumpGroupCompleted;
                EventHandler<SavePumpGroupCompletedEventArgs> left;
                do
                {
                    left = handler;
                    EventHandler<SavePumpGroupCompletedEventArgs> right = (EventHandler<SavePumpGroupCompletedEventArgs>)Delegate.Combine(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SavePumpGroupCompletedEventArgs>>(ref this.savePumpGroupCompleted, right, left);
                }
                while (handler != left);
            }
            remove
            {
                EventHandler<SavePumpGroupCompletedEventArgs> handler = this.savePumpGroupCompleted;
                EventHandler<SavePumpGroupCompletedEventArgs> left;
                do
                {
                    left = handler;
                    // As in every remove accessor, the loop exits as soon as its swap succeeds.
                    // The field then holds the list minus value, or null if value was the only
                    // handler.
                    EventHandler<SavePumpGroupCompletedEventArgs> right = (EventHandler<SavePumpGroupCompletedEventArgs>)Delegate.Remove(left, value);
                    handler = Interlocked.CompareExchange<EventHandler<SavePumpGroupCompletedEventArgs>>(ref this.savePumpGroupCompleted, right, left);
                }
                while (handler != left);
            }
        }
    }
}
