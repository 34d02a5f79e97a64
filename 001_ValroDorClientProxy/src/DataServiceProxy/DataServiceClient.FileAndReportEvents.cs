/*
 * Exposes the completion events of a System.ServiceModel.ClientBase proxy for the IDataService
 * contract. Each event keeps its own delegate field and has explicit add and remove accessors.
 * Every accessor follows the same lock-free pattern: read the field, build a new delegate with
 * Delegate.Combine or Delegate.Remove, then publish it with Interlocked.CompareExchange, retrying
 * if another thread changed the field in between. Because delegates are immutable, a reader of the
 * field always sees a complete invocation list, and concurrent subscriptions do not overwrite each
 * other. The events cover fields and grids, file and metafile transfer, report templates and
 * reports, publishers, and source queries.
 */
namespace ValroDor.Client.Proxy.DataServiceProxy {
    using System;
    
    
    public partial class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        /// <summary>
        /// Subscribers are kept in the getFieldDataCompleted field, which is null while nobody is
        /// subscribed. The accessors below change that field only through a compare-and-swap loop,
        /// never by plain assignment. Any code that invokes the event should copy the field to a
        /// local first, because a concurrent remove can set it to null.
        /// </summary>
        public event System.EventHandler<GetFieldDataCompletedEventArgs> GetFieldDataCompleted {
            // Suppose threads T1 and T2 both read null and try to add A and B. T1's exchange
            // stores A. T2's exchange finds A instead of null and returns A, so the loop runs
            // again with previous = A and stores A+B. A plain assignment here would have silently
            // dropped A.
            add {
                // This is only a snapshot. It can be out of date by the time the exchange runs,
                // which is why the result is checked and the step repeated.
                System.EventHandler<GetFieldDataCompletedEventArgs> inValue = this.getFieldDataCompleted;
                System.EventHandler<GetFieldDataCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    // Combine creates a new delegate and leaves previous untouched. With a null
                    // previous, the result is value itself. With a null value, the result is
                    // previous, so subscribing null changes nothing.
                    System.EventHandler<GetFieldDataCompletedEventArgs> combined = ((System.EventHandler<GetFieldDataCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // CompareExchange writes combined only if the field still holds previous, and
                    // it always returns what the field held beforehand. That return value drives
                    // the loop test below.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getFieldDataCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removal uses the same retry loop as add, so an unsubscribe that races with a
            // subscribe cannot undo the other thread's change.
            remove {
                System.EventHandler<GetFieldDataCompletedEventArgs> inValue = this.getFieldDataCompleted;
                System.EventHandler<GetFieldDataCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    // Remove takes out the last occurrence of value's invocation list. For
                    // example, A+B+A minus A gives A+B. If value is not subscribed, the result
                    // equals previous. If value was the only handler, the result is null.
                    System.EventHandler<GetFieldDataCompletedEventArgs> removed = ((System.EventHandler<GetFieldDataCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // When removal leaves no handlers, null is written back, and the event is then
                    // treated as having no subscribers.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getFieldDataCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getGridDataDataCompleted. Handlers receive GetGridDataDataCompletedEventArgs,
        /// and the same compare-and-swap accessors as GetFieldDataCompleted guard them.
        /// </summary>
        public event System.EventHandler<GetGridDataDataCompletedEventArgs> GetGridDataDataCompleted {
            // Subscribing the same handler twice adds it twice, because Combine does not remove
            // duplicates. It would then be invoked twice per raise.
            add {
                System.EventHandler<GetGridDataDataCompletedEventArgs> inValue = this.getGridDataDataCompleted;
                System.EventHandler<GetGridDataDataCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetGridDataDataCompletedEventArgs> combined = ((System.EventHandler<GetGridDataDataCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // When no other thread interferes, the exchange succeeds on the first pass and
                    // the loop body runs exactly once.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getGridDataDataCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // One remove undoes only one earlier add of the same handler. A handler added twice
            // needs two removes before it stops being called.
            remove {
                System.EventHandler<GetGridDataDataCompletedEventArgs> inValue = this.getGridDataDataCompleted;
                System.EventHandler<GetGridDataDataCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    // Removing from an empty event gives null from null, so the field stays null
                    // and the loop exits after one pass.
                    System.EventHandler<GetGridDataDataCompletedEventArgs> removed = ((System.EventHandler<GetGridDataDataCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getGridDataDataCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by downloadFileCompleted. Handlers get DownloadFileCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<DownloadFileCompletedEventArgs> DownloadFileCompleted {
            add {
                // The read and the exchange target the same field. A copy of this accessor that
                // pointed at a different field in either place would silently subscribe to the
                // wrong event.
                System.EventHandler<DownloadFileCompletedEventArgs> inValue = this.downloadFileCompleted;
                System.EventHandler<DownloadFileCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    // The cast is needed because Delegate.Combine returns the base Delegate type.
                    // Both operands share the handler type, so the cast holds.
                    System.EventHandler<DownloadFileCompletedEventArgs> combined = ((System.EventHandler<DownloadFileCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.downloadFileCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Unsubscribing a handler that was never added is harmless: the computed list equals
            // the current one and the field keeps its value.
            remove {
                System.EventHandler<DownloadFileCompletedEventArgs> inValue = this.downloadFileCompleted;
                System.EventHandler<DownloadFileCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<DownloadFileCompletedEventArgs> removed = ((System.EventHandler<DownloadFileCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // If another thread added or removed a handler after the snapshot, the
                    // exchange leaves the field untouched. The loop then recomputes the list from
                    // the newer value.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.downloadFileCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by uploadFileCompleted. Handlers get the base AsyncCompletedEventArgs, which
        /// carries Error, Cancelled and UserState but no typed result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UploadFileCompleted {
            // Multiple threads may subscribe at the same moment. Each one retries until its own
            // exchange lands on the value it read, so every handler ends up in the list.
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.uploadFileCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // On a retry, previous is the value returned by the failed exchange, not a
                    // fresh read. That returned value is already the field's latest state.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.uploadFileCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove accessor mirrors add for uploadFileCompleted, swapping Combine for
            // Remove.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.uploadFileCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> removed = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The loop stops once the exchange reports that the field still held the
                    // snapshot, so removed is now stored.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.uploadFileCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by uploadReportTemplateFileCompleted. Handlers receive
        /// UploadReportTemplateFileCompletedEventArgs rather than the plain base args used by
        /// UploadFileCompleted.
        /// </summary>
        public event System.EventHandler<UploadReportTemplateFileCompletedEventArgs> UploadReportTemplateFileCompleted {
            // Nothing here locks, so a subscriber never blocks. Under contention it may just loop
            // a few extra times.
            add {
                System.EventHandler<UploadReportTemplateFileCompletedEventArgs> inValue = this.uploadReportTemplateFileCompleted;
                System.EventHandler<UploadReportTemplateFileCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<UploadReportTemplateFileCompletedEventArgs> combined = ((System.EventHandler<UploadReportTemplateFileCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Delegates are immutable, so a thread that is mid-way through invoking the
                    // old list keeps using it unchanged. The new list applies from the next raise.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.uploadReportTemplateFileCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removal works the same way as for the other events.
            remove {
                System.EventHandler<UploadReportTemplateFileCompletedEventArgs> inValue = this.uploadReportTemplateFileCompleted;
                System.EventHandler<UploadReportTemplateFileCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<UploadReportTemplateFileCompletedEventArgs> removed = ((System.EventHandler<UploadReportTemplateFileCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The value returned by a failed exchange becomes the next snapshot, so no
                    // extra read of the field is needed.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.uploadReportTemplateFileCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by uploadFileWithDestinationCompleted. Like UploadFileCompleted, it uses the base
        /// AsyncCompletedEventArgs. The two events have separate fields, so a handler on one is not
        /// called for the other.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UploadFileWithDestinationCompleted {
            add {
                // The starting snapshot may be null. Delegate.Combine accepts that and returns the
                // new handler alone.
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.uploadFileWithDestinationCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Only the exact previous value lets this write through. Any change by another
                    // thread between the read and this call forces another pass.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.uploadFileWithDestinationCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Unsubscribing here affects only uploadFileWithDestinationCompleted, even though its
            // handler type matches UploadFileCompleted's.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.uploadFileWithDestinationCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> removed = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The exchange publishes the shortened list atomically, so a concurrent raise
                    // sees either the old list or the new one, never a mix.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.uploadFileWithDestinationCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getPublisherWorkingDirectoryCompleted. Handlers get
        /// GetPublisherWorkingDirectoryCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> GetPublisherWorkingDirectoryCompleted {
            add {
                // The snapshot, the combined list and the exchange all use the same field and
                // type. Changing the type means changing every occurrence in the accessor.
                System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> inValue = this.getPublisherWorkingDirectoryCompleted;
                System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> combined = ((System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The returned value tells whether the write happened. If it equals previous,
                    // combined is stored. Otherwise the loop repeats with the returned value.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getPublisherWorkingDirectoryCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Remove follows the same retry rule as add, so an add and a remove racing on this
            // event both take effect.
            remove {
                System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> inValue = this.getPublisherWorkingDirectoryCompleted;
                System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs> removed = ((System.EventHandler<GetPublisherWorkingDirectoryCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // When value is absent from the list, removed equals previous. The exchange
                    // then writes back the same list and the loop ends.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getPublisherWorkingDirectoryCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by downloadMetafileCompleted, kept separate from downloadFileCompleted. Each
        /// download event has its own subscriber list and its own args type.
        /// </summary>
        public event System.EventHandler<DownloadMetafileCompletedEventArgs> DownloadMetafileCompleted {
            add {
                // Reading the field without a lock is acceptable here, because a stale value only
                // costs one more loop pass.
                System.EventHandler<DownloadMetafileCompletedEventArgs> inValue = this.downloadMetafileCompleted;
                System.EventHandler<DownloadMetafileCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<DownloadMetafileCompletedEventArgs> combined = ((System.EventHandler<DownloadMetafileCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // For example, with A subscribed, adding B computes A+B and stores it only if
                    // the field still holds A.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.downloadMetafileCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove accessor for downloadMetafileCompleted has the same structure as add.
            remove {
                System.EventHandler<DownloadMetafileCompletedEventArgs> inValue = this.downloadMetafileCompleted;
                System.EventHandler<DownloadMetafileCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<DownloadMetafileCompletedEventArgs> removed = ((System.EventHandler<DownloadMetafileCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // A write by another thread makes this exchange fail. The loop then retries
                    // Remove against the fresher list.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.downloadMetafileCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getReportCreatorsCompleted. Handlers get GetReportCreatorsCompletedEventArgs,
        /// which is distinct from the types used by the execution and export-data creator events
        /// below.
        /// </summary>
        public event System.EventHandler<GetReportCreatorsCompletedEventArgs> GetReportCreatorsCompleted {
            add {
                // The initial read seeds the loop. Later passes take their snapshot from the
                // exchange result instead.
                System.EventHandler<GetReportCreatorsCompletedEventArgs> inValue = this.getReportCreatorsCompleted;
                System.EventHandler<GetReportCreatorsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetReportCreatorsCompletedEventArgs> combined = ((System.EventHandler<GetReportCreatorsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Success and failure are both read from the same returned value. No separate
                    // flag is kept.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getReportCreatorsCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove side for getReportCreatorsCompleted also leaves the field at null once
            // its last handler is removed.
            remove {
                System.EventHandler<GetReportCreatorsCompletedEventArgs> inValue = this.getReportCreatorsCompleted;
                System.EventHandler<GetReportCreatorsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetReportCreatorsCompletedEventArgs> removed = ((System.EventHandler<GetReportCreatorsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // A retry repeats only the cheap delegate computation. No handler runs inside
                    // this loop.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getReportCreatorsCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getExecutionReportCreatorsCompleted, with its own
        /// GetExecutionReportCreatorsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> GetExecutionReportCreatorsCompleted {
            add {
                System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> inValue = this.getExecutionReportCreatorsCompleted;
                System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> combined = ((System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Once the exchange succeeds, the handler is part of the list that any later
                    // raise of this event reads.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getExecutionReportCreatorsCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removing a handler here leaves the lists of the other report-creator events
            // unchanged, since each event has its own field.
            remove {
                System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> inValue = this.getExecutionReportCreatorsCompleted;
                System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs> removed = ((System.EventHandler<GetExecutionReportCreatorsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // Retries continue until no other thread has touched the field between the
                    // snapshot and the exchange.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getExecutionReportCreatorsCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getExportDataReportCreatorsCompleted. Handlers get
        /// GetExportDataReportCreatorsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> GetExportDataReportCreatorsCompleted {
            add {
                System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> inValue = this.getExportDataReportCreatorsCompleted;
                System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> combined = ((System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The compare-and-swap means two simultaneous subscriptions cannot leave the
                    // field holding just one of them.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getExportDataReportCreatorsCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove accessor applies the same rules for missing handlers, duplicates and null
            // results as the other events.
            remove {
                System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> inValue = this.getExportDataReportCreatorsCompleted;
                System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs> removed = ((System.EventHandler<GetExportDataReportCreatorsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // A stale snapshot simply fails here and the loop recomputes, so no removal is
                    // applied to an outdated list.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getExportDataReportCreatorsCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by validateReportMarkersCompleted. Handlers get
        /// ValidateReportMarkersCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<ValidateReportMarkersCompletedEventArgs> ValidateReportMarkersCompleted {
            add {
                System.EventHandler<ValidateReportMarkersCompletedEventArgs> inValue = this.validateReportMarkersCompleted;
                System.EventHandler<ValidateReportMarkersCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<ValidateReportMarkersCompletedEventArgs> combined = ((System.EventHandler<ValidateReportMarkersCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The list stored here always contains the new handler, because combined is
                    // derived from previous plus value.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.validateReportMarkersCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removing from validateReportMarkersCompleted never affects handlers registered on
            // other events.
            remove {
                System.EventHandler<ValidateReportMarkersCompletedEventArgs> inValue = this.validateReportMarkersCompleted;
                System.EventHandler<ValidateReportMarkersCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<ValidateReportMarkersCompletedEventArgs> removed = ((System.EventHandler<ValidateReportMarkersCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The loop exits on the first pass unless another thread races with this
                    // removal.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.validateReportMarkersCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getAllReportsCompleted. Handlers get GetAllReportsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetAllReportsCompletedEventArgs> GetAllReportsCompleted {
            add {
                System.EventHandler<GetAllReportsCompletedEventArgs> inValue = this.getAllReportsCompleted;
                System.EventHandler<GetAllReportsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetAllReportsCompletedEventArgs> combined = ((System.EventHandler<GetAllReportsCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Handlers run in the order they were added, because Combine appends value to
                    // the end of previous.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getAllReportsCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removing the handler that was added last keeps the order of the remaining handlers.
            remove {
                System.EventHandler<GetAllReportsCompletedEventArgs> inValue = this.getAllReportsCompleted;
                System.EventHandler<GetAllReportsCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetAllReportsCompletedEventArgs> removed = ((System.EventHandler<GetAllReportsCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // If value is not found, Remove hands back the same list and the exchange
                    // simply restores it.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getAllReportsCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getAllPublishersCompleted. Handlers get GetAllPublishersCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetAllPublishersCompletedEventArgs> GetAllPublishersCompleted {
            add {
                System.EventHandler<GetAllPublishersCompletedEventArgs> inValue = this.getAllPublishersCompleted;
                System.EventHandler<GetAllPublishersCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetAllPublishersCompletedEventArgs> combined = ((System.EventHandler<GetAllPublishersCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Adding value appends its whole invocation list, so a multicast value
                    // subscribes every handler it contains.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getAllPublishersCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // A multicast value is removed only where its whole invocation list appears as one
            // contiguous run within the current list.
            remove {
                System.EventHandler<GetAllPublishersCompletedEventArgs> inValue = this.getAllPublishersCompleted;
                System.EventHandler<GetAllPublishersCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetAllPublishersCompletedEventArgs> removed = ((System.EventHandler<GetAllPublishersCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // After the exchange succeeds, the field holds the reduced list, or null if
                    // nothing is left.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getAllPublishersCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getExistingReportTemplatesCompleted. Handlers get
        /// GetExistingReportTemplatesCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> GetExistingReportTemplatesCompleted {
            add {
                System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> inValue = this.getExistingReportTemplatesCompleted;
                System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> combined = ((System.EventHandler<GetExistingReportTemplatesCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Under contention, each failed exchange hands back the winner's value, and
                    // this thread rebuilds its list on top of it.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getExistingReportTemplatesCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove accessor for getExistingReportTemplatesCompleted uses the same structure
            // as the others.
            remove {
                System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> inValue = this.getExistingReportTemplatesCompleted;
                System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetExistingReportTemplatesCompletedEventArgs> removed = ((System.EventHandler<GetExistingReportTemplatesCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The exchange only succeeds when the field is unchanged since the snapshot.
                    // That prevents a removal from discarding a concurrent add.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getExistingReportTemplatesCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by createReportCompleted. Handlers get CreateReportCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<CreateReportCompletedEventArgs> CreateReportCompleted {
            add {
                System.EventHandler<CreateReportCompletedEventArgs> inValue = this.createReportCompleted;
                System.EventHandler<CreateReportCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<CreateReportCompletedEventArgs> combined = ((System.EventHandler<CreateReportCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Combining with a null snapshot stores value directly, so the first
                    // subscriber makes the field non-null.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createReportCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Unsubscribing the final handler returns createReportCompleted to null.
            remove {
                System.EventHandler<CreateReportCompletedEventArgs> inValue = this.createReportCompleted;
                System.EventHandler<CreateReportCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<CreateReportCompletedEventArgs> removed = ((System.EventHandler<CreateReportCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // This exchange has the same retry semantics as the add accessor above.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.createReportCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by downloadExistingReportCompleted. Handlers get
        /// DownloadExistingReportCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<DownloadExistingReportCompletedEventArgs> DownloadExistingReportCompleted {
            add {
                System.EventHandler<DownloadExistingReportCompletedEventArgs> inValue = this.downloadExistingReportCompleted;
                System.EventHandler<DownloadExistingReportCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<DownloadExistingReportCompletedEventArgs> combined = ((System.EventHandler<DownloadExistingReportCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // If the exchange fails, inValue already holds the newer list, ready for the
                    // next pass.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.downloadExistingReportCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removal from downloadExistingReportCompleted keeps the same duplicate rule: only the
            // last matching occurrence goes.
            remove {
                System.EventHandler<DownloadExistingReportCompletedEventArgs> inValue = this.downloadExistingReportCompleted;
                System.EventHandler<DownloadExistingReportCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<DownloadExistingReportCompletedEventArgs> removed = ((System.EventHandler<DownloadExistingReportCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // A successful exchange ends the loop with the removal applied.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.downloadExistingReportCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by removeReportTempDirCompleted. It uses the base AsyncCompletedEventArgs, so
        /// handlers learn only Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveReportTempDirCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.removeReportTempDirCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combined = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // Two threads adding here at once each end with their handler in the list, as
                    // traced for GetFieldDataCompleted.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.removeReportTempDirCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove accessor mirrors add, using Delegate.Remove.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inValue = this.removeReportTempDirCompleted;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> removed = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // A null result is stored as-is, meaning the event has no subscribers left.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.removeReportTempDirCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by isSourceExecutingCompleted. Handlers get IsSourceExecutingCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<IsSourceExecutingCompletedEventArgs> IsSourceExecutingCompleted {
            add {
                System.EventHandler<IsSourceExecutingCompletedEventArgs> inValue = this.isSourceExecutingCompleted;
                System.EventHandler<IsSourceExecutingCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<IsSourceExecutingCompletedEventArgs> combined = ((System.EventHandler<IsSourceExecutingCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The field changes only when it still matches the snapshot, which keeps
                    // concurrent subscriptions consistent.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.isSourceExecutingCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removing from isSourceExecutingCompleted leaves isModelSourceCompleted's handlers
            // untouched.
            remove {
                System.EventHandler<IsSourceExecutingCompletedEventArgs> inValue = this.isSourceExecutingCompleted;
                System.EventHandler<IsSourceExecutingCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<IsSourceExecutingCompletedEventArgs> removed = ((System.EventHandler<IsSourceExecutingCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // Any interference from another thread causes a retry, not a lost update.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.isSourceExecutingCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by isModelSourceCompleted. Handlers get IsModelSourceCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<IsModelSourceCompletedEventArgs> IsModelSourceCompleted {
            add {
                System.EventHandler<IsModelSourceCompletedEventArgs> inValue = this.isModelSourceCompleted;
                System.EventHandler<IsModelSourceCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<IsModelSourceCompletedEventArgs> combined = ((System.EventHandler<IsModelSourceCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // The new list is published in one atomic step, so no thread sees a partly
                    // updated list.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.isModelSourceCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Remove behaves as for the other events: a missing handler means no change, and the
            // last handler going means null.
            remove {
                System.EventHandler<IsModelSourceCompletedEventArgs> inValue = this.isModelSourceCompleted;
                System.EventHandler<IsModelSourceCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<IsModelSourceCompletedEventArgs> removed = ((System.EventHandler<IsModelSourceCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // The loop ends when this thread's exchange has taken effect.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.isModelSourceCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getSimpleSourcesCompleted. Handlers get GetSimpleSourcesCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetSimpleSourcesCompletedEventArgs> GetSimpleSourcesCompleted {
            add {
                System.EventHandler<GetSimpleSourcesCompletedEventArgs> inValue = this.getSimpleSourcesCompleted;
                System.EventHandler<GetSimpleSourcesCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetSimpleSourcesCompletedEventArgs> combined = ((System.EventHandler<GetSimpleSourcesCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // As in every accessor here, the return value replaces the snapshot for the
                    // next comparison.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getSimpleSourcesCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // The remove accessor for getSimpleSourcesCompleted follows the shared pattern.
            remove {
                System.EventHandler<GetSimpleSourcesCompletedEventArgs> inValue = this.getSimpleSourcesCompleted;
                System.EventHandler<GetSimpleSourcesCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetSimpleSourcesCompletedEventArgs> removed = ((System.EventHandler<GetSimpleSourcesCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // When the exchange succeeds, the handler is gone from future raises of this
                    // event.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getSimpleSourcesCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
        
        /// <summary>
        /// Backed by getModelSourcesCompleted. Handlers get GetModelSourcesCompletedEventArgs,
        /// distinct from the simple-sources event above.
        /// </summary>
        public event System.EventHandler<GetModelSourcesCompletedEventArgs> GetModelSourcesCompleted {
            add {
                System.EventHandler<GetModelSourcesCompletedEventArgs> inValue = this.getModelSourcesCompleted;
                System.EventHandler<GetModelSourcesCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetModelSourcesCompletedEventArgs> combined = ((System.EventHandler<GetModelSourcesCompletedEventArgs>)(System.Delegate.Combine(previous, value)));
                    // A subscription here only registers the handler. Nothing is called during
                    // add.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getModelSourcesCompleted, combined, previous);
                }
                while ((inValue != previous));
            }
            // Removing the last handler leaves getModelSourcesCompleted null, the same state it
            // has before any subscription.
            remove {
                System.EventHandler<GetModelSourcesCompletedEventArgs> inValue = this.getModelSourcesCompleted;
                System.EventHandler<GetModelSourcesCompletedEventArgs> previous;
                do {
                    previous = inValue;
                    System.EventHandler<GetModelSourcesCompletedEventArgs> removed = ((System.EventHandler<GetModelSourcesCompletedEventArgs>)(System.Delegate.Remove(previous, value)));
                    // This exchange follows the same compare-and-retry rule as every other
                    // accessor here.
                    inValue = System.Threading.Interlocked.CompareExchange(ref this.getModelSourcesCompleted, removed, previous);
                }
                while ((inValue != previous));
            }
        }
    }
}
