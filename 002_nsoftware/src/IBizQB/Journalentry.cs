/*
 * Wraps a single ibq31al instance in a designer-visible Component so callers can build a journal
 * entry from header fields and parallel, index-addressed credit and debit lines, then run
 * operations such as Add, Get, Delete and the connection calls. Each property, nested indexer and
 * method forwards to the shared obj field, and each of them except a few getters turns an ibq31dt
 * thrown by obj into an IBizQBJournalentryException. The constructor must create obj, attach every
 * indexer to it and seed the header fields before any member is used. It then runs one of several
 * license paths depending on the init string, the caller's address and the hosting environment.
 * Dispose releases the held license, then obj, then the base component.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IBizQB;

namespace nsoftware.IBizQB {
    /// <summary>
    /// OnWarning opens when the event is double-clicked in a designer, and LicenseManager.Validate
    /// in the constructor looks up JournalentryExtraValues through the LicenseProvider attribute.
    /// </summary>
    [DefaultEvent("OnWarning")]
    [LicenseProvider(typeof(nsoftware.IBizQB.JournalentryExtraValues))]
    public class Journalentry : Component, ibq31cg{
        /// <summary>
        /// The one backing store for the component: each indexer object keeps a reference to this
        /// same instance, so a value written through an indexer is read back through the matching
        /// property or indexer.
        /// </summary>
        internal ibq31al obj;
    
        /// <summary>
        /// Handler signatures for the three public events; each receives this component as sender
        /// and an args object whose fields are filled before it is raised.
        /// </summary>
        public  delegate void OnErrorHandler(object sender, JournalentryErrorEventArgs e);
        public  delegate void OnStatusHandler(object sender, JournalentryStatusEventArgs e);
        public  delegate void OnWarningHandler(object sender, JournalentryWarningEventArgs e);
    
        /// <summary>
        /// The designer opens AboutJournalentryTypeEditor for this entry, and
        /// ParenthesizePropertyName puts it at the top of the property grid.
        /// </summary>
        [EditorAttribute(typeof(nsoftware.IBizQB.AboutJournalentryTypeEditor), typeof(UITypeEditor))]
        [ParenthesizePropertyName(true)]
        public string About {
            get {
                return "";
            }
            set {
                
            }
        }
    
        [Description("Information about errors during data delivery.")]   
        public event OnErrorHandler OnError;
        /// <summary>
        /// Raises OnError: the args object is built only when a handler is attached, and the
        /// description passes through ibq31t.a first. An exception thrown by any handler is caught
        /// and dropped here, so it never travels back to the code that called this method.
        /// </summary>
        private void __n24dbb62f44a9e0c0430257ca (int errorCode, ibq31t description) {
            if (OnError != null) {
                JournalentryErrorEventArgs e = new JournalentryErrorEventArgs();
                e._ErrorCode = errorCode;
                e._Description = ibq31t.a(description);
                try{ OnError(this, e); }catch (Exception _ex){}
            }
        }
    
    
        [Description("Shows the progress of the QuickBooks connection.")]   
        public event OnStatusHandler OnStatus;
        /// <summary>
        /// Explicit ibq31v.a implementation taking only a message; it raises OnStatus on the same
        /// pattern, and handler exceptions are discarded so they do not interrupt that caller.
        /// </summary>
        void ibq31v.a(ibq31t message) {
            if (OnStatus != null) {
                JournalentryStatusEventArgs e = new JournalentryStatusEventArgs();
                e._Message = ibq31t.a(message);
                try{ OnStatus(this, e); }catch (Exception _ex){}
            }
        }
    
    
        [Description("Fired when a warning occurs.")]   
        public event OnWarningHandler OnWarning;
        /// <summary>
        /// Second ibq31v.a overload, told apart from the status one by its extra int parameter; it
        /// copies code and description into the args and raises OnWarning, again discarding handler
        /// exceptions.
        /// </summary>
        void ibq31v.a(int code, ibq31t description) {
            if (OnWarning != null) {
                JournalentryWarningEventArgs e = new JournalentryWarningEventArgs();
                e._Code = code;
                e._Description = ibq31t.a(description);
                try{ OnWarning(this, e); }catch (Exception _ex){}
            }
    
        }
    
        /// <summary>
        /// Indexer wrapper pattern shared by all sixteen nested classes: the constructor casts the
        /// Object it receives to ibq31al, so passing anything else throws InvalidCastException at
        /// construction. The index is passed to obj unchanged, with no bounds check in this class.
        /// </summary>
        public class CreditLineAccountIdIndexer{
            ibq31al obj;
            internal CreditLineAccountIdIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            /// <summary>
            /// Reads go through obj.n and writes through obj.h. Only ibq31dt is translated to
            /// IBizQBJournalentryException; any other exception type from obj reaches the caller as
            /// it is.
            /// </summary>
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.n(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.h(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineAccountIdIndexer _CreditLineAccountId;
        
        /// <summary>
        /// The constructor assigns this indexer, and the public setter can replace it. Assigning
        /// null makes a later CreditLineAccountId[i] throw NullReferenceException instead of
        /// reaching obj.
        /// </summary>
        public CreditLineAccountIdIndexer CreditLineAccountId {
            get {
                return _CreditLineAccountId;
            }
    
            set {
                _CreditLineAccountId = value;
            }
        }
    
        
    
        /// <summary>
        /// Same wrapper for credit line account names; it reads through obj.h(int) and writes
        /// through obj.b(int, string).
        /// </summary>
        public class CreditLineAccountNameIndexer{
            ibq31al obj;
            internal CreditLineAccountNameIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            /// <summary>
            /// obj.h(int) here and obj.h(int, string) in the account id setter are different
            /// overloads, chosen by argument count and type.
            /// </summary>
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.h(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.b(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineAccountNameIndexer _CreditLineAccountName;
        
        /// <summary>
        /// Replaceable like the other indexer properties; the constructor's instance is bound to
        /// the same obj as every other indexer.
        /// </summary>
        public CreditLineAccountNameIndexer CreditLineAccountName {
            get {
                return _CreditLineAccountName;
            }
    
            set {
                _CreditLineAccountName = value;
            }
        }
    
        
    
        /// <summary>
        /// Amount wrapper that works with int values directly, so neither get nor set passes
        /// through ibq31t.a; it reads through obj.o and writes through obj.c(int, int).
        /// </summary>
        public class CreditLineAmountIndexer{
            ibq31al obj;
            internal CreditLineAmountIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            /// <summary>
            /// Writing CreditLineAmount[2] = 500 calls obj.c(2, 500). The CreditLineClassName
            /// setter calls obj.c(int, string) and DebitLineClassName calls obj.c(int, string) too,
            /// so the value's type and the exact member chosen decide which field receives it.
            /// </summary>
            public int this[int index] {
                get {
    				try {
			        	return obj.o(index);
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
	                	obj.c(index, value);
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineAmountIndexer _CreditLineAmount;
        
        public CreditLineAmountIndexer CreditLineAmount {
            get {
                return _CreditLineAmount;
            }
    
            set {
                _CreditLineAmount = value;
            }
        }
    
        
    
        /// <summary>
        /// Credit line class name wrapper: it reads through obj.j(int) and writes through
        /// obj.f(int, string).
        /// </summary>
        public class CreditLineClassNameIndexer{
            ibq31al obj;
            internal CreditLineClassNameIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.j(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.f(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineClassNameIndexer _CreditLineClassName;
        
        public CreditLineClassNameIndexer CreditLineClassName {
            get {
                return _CreditLineClassName;
            }
    
            set {
                _CreditLineClassName = value;
            }
        }
    
        
    
        /// <summary>
        /// Credit line class id wrapper: it reads through obj.s and writes through obj.i(int,
        /// string). The name is unrelated to the DebitLineAmount getter, obj.i(int).
        /// </summary>
        public class CreditLineClassIdIndexer{
            ibq31al obj;
            internal CreditLineClassIdIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.s(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.i(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineClassIdIndexer _CreditLineClassId;
        
        public CreditLineClassIdIndexer CreditLineClassId {
            get {
                return _CreditLineClassId;
            }
    
            set {
                _CreditLineClassId = value;
            }
        }
    
        
    
        /// <summary>
        /// Line count for the credit side, hidden from the designer and not serialized. Only the
        /// setter translates ibq31dt; an ibq31dt thrown by obj.k() in the getter leaves unwrapped.
        /// </summary>
        [Description("Credit line property: number of credit lines.")]
        [DefaultValue(0)]
        [Category("JournalEntry")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CreditLineCount {
            get {        
    			return obj.k();
            }
            // Writes go to obj.d(int). The indexers do not consult this count themselves, so any
            // link between it and valid indexes lies inside obj.
            set {
    			try {
    				obj.d(value);
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Credit line entity name wrapper: it reads through obj.q and writes through obj.e(int,
        /// string).
        /// </summary>
        public class CreditLineEntityNameIndexer{
            ibq31al obj;
            internal CreditLineEntityNameIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.q(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.e(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineEntityNameIndexer _CreditLineEntityName;
        
        public CreditLineEntityNameIndexer CreditLineEntityName {
            get {
                return _CreditLineEntityName;
            }
    
            set {
                _CreditLineEntityName = value;
            }
        }
    
        
    
        /// <summary>
        /// Credit line entity id wrapper: it reads through obj.m(int) and writes through obj.j(int,
        /// string). obj.m(int, string) is used by the DebitLineAccountId setter, so the argument
        /// list keeps them apart.
        /// </summary>
        public class CreditLineEntityIdIndexer{
            ibq31al obj;
            internal CreditLineEntityIdIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.m(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.j(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineEntityIdIndexer _CreditLineEntityId;
        
        public CreditLineEntityIdIndexer CreditLineEntityId {
            get {
                return _CreditLineEntityId;
            }
    
            set {
                _CreditLineEntityId = value;
            }
        }
    
        
    
        /// <summary>
        /// Credit line memo wrapper: it reads through obj.c(int) and writes through obj.n(int,
        /// string).
        /// </summary>
        public class CreditLineMemoIndexer{
            ibq31al obj;
            internal CreditLineMemoIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.c(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.n(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private CreditLineMemoIndexer _CreditLineMemo;
        
        public CreditLineMemoIndexer CreditLineMemo {
            get {
                return _CreditLineMemo;
            }
    
            set {
                _CreditLineMemo = value;
            }
        }
    
        
    
        /// <summary>
        /// The debit-side wrappers mirror the credit ones field for field but call a different pair
        /// of obj members each; this one reads through obj.r and writes through obj.m(int, string).
        /// Exchanging a pair would quietly route data into another field.
        /// </summary>
        public class DebitLineAccountIdIndexer{
            ibq31al obj;
            internal DebitLineAccountIdIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.r(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.m(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineAccountIdIndexer _DebitLineAccountId;
        
        public DebitLineAccountIdIndexer DebitLineAccountId {
            get {
                return _DebitLineAccountId;
            }
    
            set {
                _DebitLineAccountId = value;
            }
        }
    
        
    
        /// <summary>
        /// Debit line account name wrapper: it reads through obj.u and writes through obj.l(int,
        /// string).
        /// </summary>
        public class DebitLineAccountNameIndexer{
            ibq31al obj;
            internal DebitLineAccountNameIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.u(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.l(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineAccountNameIndexer _DebitLineAccountName;
        
        public DebitLineAccountNameIndexer DebitLineAccountName {
            get {
                return _DebitLineAccountName;
            }
    
            set {
                _DebitLineAccountName = value;
            }
        }
    
        
    
        /// <summary>
        /// Debit amount wrapper, int-valued like its credit counterpart and so without ibq31t.a; it
        /// reads through obj.i(int) and writes through obj.b(int, int).
        /// </summary>
        public class DebitLineAmountIndexer{
            ibq31al obj;
            internal DebitLineAmountIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            /// <summary>
            /// obj.b is called with five argument lists in this class: (int, string), (int, int),
            /// (int), (string) and (string, string). Each call's arguments pick the overload, so
            /// changing a value's type can send it to another field.
            /// </summary>
            public int this[int index] {
                get {
    				try {
			        	return obj.i(index);
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
	                	obj.b(index, value);
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineAmountIndexer _DebitLineAmount;
        
        public DebitLineAmountIndexer DebitLineAmount {
            get {
                return _DebitLineAmount;
            }
    
            set {
                _DebitLineAmount = value;
            }
        }
    
        
    
        /// <summary>
        /// Debit line class name wrapper: it reads through obj.t and writes through obj.c(int,
        /// string).
        /// </summary>
        public class DebitLineClassNameIndexer{
            ibq31al obj;
            internal DebitLineClassNameIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.t(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.c(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineClassNameIndexer _DebitLineClassName;
        
        public DebitLineClassNameIndexer DebitLineClassName {
            get {
                return _DebitLineClassName;
            }
    
            set {
                _DebitLineClassName = value;
            }
        }
    
        
    
        /// <summary>
        /// Debit line class id wrapper: it reads through obj.k(int) and writes through obj.d(int,
        /// string). The parameterless obj.k() and obj.d(int) are the credit count's getter and
        /// setter.
        /// </summary>
        public class DebitLineClassIdIndexer{
            ibq31al obj;
            internal DebitLineClassIdIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.k(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.d(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineClassIdIndexer _DebitLineClassId;
        
        public DebitLineClassIdIndexer DebitLineClassId {
            get {
                return _DebitLineClassId;
            }
    
            set {
                _DebitLineClassId = value;
            }
        }
    
        
    
        /// <summary>
        /// Line count for the debit side, hidden and not serialized. As on the credit side, only
        /// the setter translates ibq31dt; the getter calls obj.f() outside any try.
        /// </summary>
        [Description("Debit line property: number of debit lines.")]
        [DefaultValue(0)]
        [Category("JournalEntry")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DebitLineCount {
            get {        
    			return obj.f();
            }
            set {
    			try {
    				obj.p(value);
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Debit line entity name wrapper: it reads through obj.l(int) and writes through
        /// obj.k(int, string).
        /// </summary>
        public class DebitLineEntityNameIndexer{
            ibq31al obj;
            internal DebitLineEntityNameIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.l(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.k(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineEntityNameIndexer _DebitLineEntityName;
        
        public DebitLineEntityNameIndexer DebitLineEntityName {
            get {
                return _DebitLineEntityName;
            }
    
            set {
                _DebitLineEntityName = value;
            }
        }
    
        
    
        /// <summary>
        /// Debit line entity id wrapper: it reads through obj.a(int) and writes through obj.a(int,
        /// string). The single-string obj.a overload belongs to RefNumber.
        /// </summary>
        public class DebitLineEntityIdIndexer{
            ibq31al obj;
            internal DebitLineEntityIdIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.a(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.a(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineEntityIdIndexer _DebitLineEntityId;
        
        public DebitLineEntityIdIndexer DebitLineEntityId {
            get {
                return _DebitLineEntityId;
            }
    
            set {
                _DebitLineEntityId = value;
            }
        }
    
        
    
        /// <summary>
        /// Debit line memo wrapper: it reads through obj.b(int) and writes through obj.g(int,
        /// string).
        /// </summary>
        public class DebitLineMemoIndexer{
            ibq31al obj;
            internal DebitLineMemoIndexer(Object obj) {	
                this.obj = (ibq31al)obj;	
            }
    
            public string this[int index] {
                get {
    				try {
			        	return ibq31t.a(obj.b(index));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
                set {
    				try {
    		            obj.g(index, ibq31t.a(value));
    				} catch (ibq31dt _ex) {
    					throw new IBizQBJournalentryException(_ex);
    				}		
                }
            }
            
        }
    
        private DebitLineMemoIndexer _DebitLineMemo;
        
        public DebitLineMemoIndexer DebitLineMemo {
            get {
                return _DebitLineMemo;
            }
    
            set {
                _DebitLineMemo = value;
            }
        }
    
        
    
        /// <summary>
        /// Read-only: there is no setter, so the value comes only from obj.d(). The getter has no
        /// try, so an ibq31dt leaves unwrapped.
        /// </summary>
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("An alphanumerical identifier generated by the server.")]
        [Category("JournalEntry")]
        public string Id {
            get {        
    			return ibq31t.a(obj.d());
            }
        }
    
        /// <summary>
        /// Read through obj.e() and written through obj.b(string); the constructor seeds it by
        /// calling that same obj.b with ibq31t.a("").
        /// </summary>
        [DefaultValue("")]
        [Browsable(true)]
        [Category("JournalEntry")]
        [Description("Date of transaction.")]
        public string TransactionDate {
            get {        
    			return ibq31t.a(obj.e());
            }
            set {
    			try {
    				obj.b(ibq31t.a(value));
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Read through obj.g() and written through obj.a(string), which the constructor calls with
        /// ibq31t.a("") during setup.
        /// </summary>
        [DefaultValue("")]
        [Category("JournalEntry")]
        [Description("Reference number for the transaction.")]
        [Browsable(true)]
        public string RefNumber {
            get {        
    			return ibq31t.a(obj.g());
            }
            set {
    			try {
    				obj.a(ibq31t.a(value));
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Settable as well as readable, through obj.a8 and obj.ai; the constructor's obj.ai call
        /// seeds it the same way as the two fields above.
        /// </summary>
        [Description("The last XML response aggregate received from QuickBooks.")]
        [DefaultValue("")]
        [Category("JournalEntry")]
        [Browsable(true)]
        public string QBResponseAggregate {
            get {        
    			return ibq31t.a(obj.a8());
            }
            set {
    			try {
    				obj.ai(ibq31t.a(value));
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Read through obj.bp and written through obj.ar; the constructor seeds it with
        /// ibq31t.a("") before licensing runs.
        /// </summary>
        [Category("JournalEntry")]
        [Browsable(true)]
        [DefaultValue("")]
        [Description("An aggregate consisting of various QuickBooks connection properties.")]
        public string QBConnectionString {
            get {        
    			return ibq31t.a(obj.bp());
            }
            set {
    			try {
    				obj.ar(ibq31t.a(value));
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Read-only, hidden and not serialized; the value comes only from obj.bd().
        /// </summary>
        [Browsable(false)]
        [Category("JournalEntry")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The file currently open in QuickBooks.")]
        [DefaultValue("")]
        public string QBOpenCompanyFile {
            get {        
    			return ibq31t.a(obj.bd());
            }
        }
    
        /// <summary>
        /// The int from obj.bh() is cast straight to the enum and the enum back to int for obj.ah.
        /// C# performs that cast without checking, so a number with no named member passes through
        /// unchanged. The constructor writes 0 through obj.ah.
        /// </summary>
        [Category("JournalEntry")]
        [DefaultValue(0)]
        [Description("The mode of connection to QuickBooks.")]
        [Browsable(true)]
        public nsoftware.IBizQB.JournalentryQBConnectionModes QBConnectionMode {
            get {        
    			return (nsoftware.IBizQB.JournalentryQBConnectionModes)obj.bh();
            }
            set {
    			try {
    				obj.ah((int)value);
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// Hidden request id, read through obj.bg and written through obj.al; the constructor does
        /// not seed it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("JournalEntry")]
        [Description("The Id of the next message to be sent to QuickBooks.")]
        [DefaultValue("")]
        public string QBRequestId {
            get {        
    			return ibq31t.a(obj.bg());
            }
            set {
    			try {
    				obj.al(ibq31t.a(value));
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        /// <summary>
        /// DefaultValue("1.1") is only designer metadata: the constructor never calls obj.aa, so
        /// the starting value is whatever obj.bm() returns.
        /// </summary>
        [Category("JournalEntry")]
        [DefaultValue("1.1")]
        [Browsable(false)]
        [Description("The version of QBXML used in the outgoing message.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string QBXMLVersion {
            get {        
    			return ibq31t.a(obj.bm());
            }
            set {
    			try {
    				obj.aa(ibq31t.a(value));
    			} catch(ibq31dt _ex) {
    				throw new IBizQBJournalentryException(_ex);
    			}        
            }
        }
    
        
        /// <summary>
        /// Passes the configuration string through ibq31t.a to obj.av and returns obj's reply
        /// converted back the same way.
        /// </summary>
        public string Config(string configurationString) {
    		try{
				return ibq31t.a(obj.av(ibq31t.a(configurationString)));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Looks up a field by name through obj.ao, passing the name in and the result out through
        /// ibq31t.a.
        /// </summary>
        public string GetSpecialField(string fieldName) {
    		try{
				return ibq31t.a(obj.ao(ibq31t.a(fieldName)));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Sends name and value to obj.c(string, string), which its two string parameters set apart
        /// from the indexers' obj.c overloads.
        /// </summary>
        public void SetSpecialField(string fieldName, string newValue) {
    		try{
				obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Calls obj.an() with no arguments; CheckRequestStatus uses the one-string overload
        /// obj.an(string).
        /// </summary>
        public void Add() {
    		try{
				obj.an();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Forwards to obj.a9() with no arguments, so whatever it acts on comes from state already
        /// held in obj.
        /// </summary>
        public void Delete() {
    		try{
				obj.a9();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Passes the id through ibq31t.a to obj.ae; any value loaded is then read back through the
        /// properties and indexers over the same obj.
        /// </summary>
        public void Get(string id) {
    		try{
				obj.ae(ibq31t.a(id));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Forwards to obj.bc(); any ibq31dt it raises is rethrown as IBizQBJournalentryException,
        /// as in the other methods.
        /// </summary>
        public void Reset() {
    		try{
				obj.bc();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Forwards to obj.bo(). CloseQBConnection calls obj.br(), which is the member to pair with
        /// it.
        /// </summary>
        public void OpenQBConnection() {
    		try{
				obj.bo();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Forwards to obj.br(), with the same exception translation as the open call.
        /// </summary>
        public void CloseQBConnection() {
    		try{
				obj.br();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Hands the XML string to obj.ag after ibq31t.a; any ibq31dt it raises comes back as
        /// IBizQBJournalentryException.
        /// </summary>
        public void AXMImport(string XMLData) {
    		try{
				obj.ag(ibq31t.a(XMLData));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Returns obj.at()'s result converted through ibq31t.a.
        /// </summary>
        public string AXMExport() {
    		try{
				return ibq31t.a(obj.at());
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Calls obj.a6() and returns nothing to the caller.
        /// </summary>
        public void WebExport() {
    		try{
				obj.a6();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Passes requestId to obj.an(string) and returns its converted reply.
        /// </summary>
        public string CheckRequestStatus(string requestId) {
    		try{
				return ibq31t.a(obj.an(ibq31t.a(requestId)));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Reads a field by name through obj.af, passing the name in and the result out through
        /// ibq31t.a.
        /// </summary>
        public string GetCustomField(string fieldName) {
    		try{
				return ibq31t.a(obj.af(ibq31t.a(fieldName)));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Uses obj.b(string, string), told apart by its two string arguments from the obj.b
        /// overloads used for TransactionDate and the line indexers.
        /// </summary>
        public void SetCustomField(string fieldName, string fieldValue) {
    		try{
				obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Forwards to obj.ay(); any ibq31dt it raises is rethrown as IBizQBJournalentryException.
        /// </summary>
        public void Cancel() {
    		try{
				obj.ay();
    		} catch (ibq31dt _ex) {
    			throw new IBizQBJournalentryException(_ex);
    		}
        }
        
        /// <summary>
        /// Returns HttpContext.Current, which is null outside an ASP.NET request. The System.Web
        /// reference sits in its own method, so a failure to resolve it surfaces at the call inside
        /// GetHttpContext's try.
        /// </summary>
        private object GetHttpContextBase() {
        	return System.Web.HttpContext.Current;
        }
    	
    	/// <summary>
    	/// Turns any exception, including a load failure for System.Web, into a null result, so
    	/// callers only test for null.
    	/// </summary>
    	private object GetHttpContext() {
    		try {
    			return GetHttpContextBase();
    		} catch {}
    		return null;
    	}
        
        private bool FromLocalHostBase() {
            object context = GetHttpContext();
            if (context != null) {
                try {
                    System.Web.HttpContext hc = (System.Web.HttpContext)context;
                    String localHost = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
                    if (hc.Request.UserHostAddress.Equals(localHost)) {
                        return true;
                    }
                    if (hc.Request.UserHostAddress.StartsWith("127.0.0.")) {
                        return true;
                    }
                } catch (Exception _e) {}
            }
            return false;
        }
    	
    	/// <summary>
    	/// Adds a second catch around the check, so lookup or cast failures always become false
    	/// instead of escaping the constructor.
    	/// </summary>
    	private bool FromLocalHost() {
    		try {
    			return FromLocalHostBase();
    		} catch {}
    		return false;
    	}
        
        /// <summary>
        /// Key passed to LicenseManager.LockContext and UnlockContext; being static, every instance
        /// locks and unlocks with the same object.
        /// </summary>
        private static readonly Object licenseManagerLock = new Object();
        
        /// <summary>
        /// License returned by LicenseManager.Validate on the non-ASP.NET path; it stays null on
        /// the other paths, and Dispose releases it when set.
        /// </summary>
        private License lob = null;
        
        /// <summary>
        /// Chains to the main constructor with no container and no init string, which leads to the
        /// LicenseManager paths below.
        /// </summary>
        public Journalentry() : this(null, null) {
            
        }
    
        /// <summary>
        /// Chains with the container only, so the component is added to it and the init string
        /// stays null.
        /// </summary>
        public Journalentry(IContainer container) : this(container, null) {
        }
    
        /// <summary>
        /// Chains with the init string only, which sends licensing through ibq31dy.a instead of
        /// LicenseManager.
        /// </summary>
        public Journalentry(String initstr) : this(null, initstr) {
        }
    
        
        /// <summary>
        /// Construction runs in a fixed order: container registration, creation of obj, attaching
        /// every indexer to obj, seeding the header fields, and then licensing.
        /// </summary>
        public Journalentry(IContainer container, String initstr) {  
            string i = initstr;
            // The component is added to the container first, so it is registered even if a later
            // step fails.
            if (container != null) {
                container.Add(this);
            }
            try {
                // obj receives this component twice as constructor arguments. It has to exist
                // before the indexers are built, because each one casts and stores it.
                obj = new ibq31al(this, this);
                // Every indexer wraps the same obj, so credit and debit values all live in that
                // one instance.
                CreditLineAccountId = new CreditLineAccountIdIndexer(obj);
                CreditLineAccountName = new CreditLineAccountNameIndexer(obj);
                CreditLineAmount = new CreditLineAmountIndexer(obj);
                CreditLineClassName = new CreditLineClassNameIndexer(obj);
                CreditLineClassId = new CreditLineClassIdIndexer(obj);
                CreditLineEntityName = new CreditLineEntityNameIndexer(obj);
                CreditLineEntityId = new CreditLineEntityIdIndexer(obj);
                CreditLineMemo = new CreditLineMemoIndexer(obj);
                DebitLineAccountId = new DebitLineAccountIdIndexer(obj);
                DebitLineAccountName = new DebitLineAccountNameIndexer(obj);
                DebitLineAmount = new DebitLineAmountIndexer(obj);
                DebitLineClassName = new DebitLineClassNameIndexer(obj);
                DebitLineClassId = new DebitLineClassIdIndexer(obj);
                DebitLineEntityName = new DebitLineEntityNameIndexer(obj);
                DebitLineEntityId = new DebitLineEntityIdIndexer(obj);
                DebitLineMemo = new DebitLineMemoIndexer(obj);
                // Seeds TransactionDate (b), RefNumber (a), QBResponseAggregate (ai),
                // QBConnectionString (ar) and QBConnectionMode (ah, 0) by calling the same members
                // their property setters use.
                obj.b(ibq31t.a(""));
                obj.a(ibq31t.a(""));
                obj.ai(ibq31t.a(""));
                obj.ar(ibq31t.a(""));
                obj.ah(0);
            }catch(ibq31dt _ex){ }
            // A non-null init string goes to ibq31dy.a with 73, the type and the string, and
            // LicenseManager is not called. With a null string, the remaining branches pick
            // between LicenseManager paths.
            if (i != null) {
                ibq31dy.a(73, typeof(Journalentry), i);
            }else {
    			// A request from this machine returns before any license check, which leaves lob
    			// null.
    			if (FromLocalHost()) {
    				return;
    			}
                // The ASP.NET branch runs only when a request context exists and the designer is
                // not in use; otherwise the standard Validate call below runs.
                if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode != LicenseUsageMode.Designtime) {
                    // We are running in an ASP.NET environment so use only the ASP.NET license context
                    lock (typeof(System.ComponentModel.LicenseManager)) {
                        // The current context is saved so the finally block can restore it whether
                        // validation succeeds or throws.
                        LicenseContext currentContext = System.ComponentModel.LicenseManager.CurrentContext;
                        try {
                            // The context is replaced with an ibq31cy instance and then locked, so
                            // a change to CurrentContext elsewhere throws until it is unlocked
                            // with the same key.
                            LicenseManager.CurrentContext = new ibq31cy();
                            LicenseManager.LockContext(licenseManagerLock);
                            LicenseManager.Validate(typeof(Journalentry), this);
                        } catch {
                            // When validation throws, i1 starts at 0 and goes by ref to ibq31dy.a
                            // with 73 and the type; the caught exception itself is not rethrown.
                            int i1 = 0;
                            ibq31dy.a(73, typeof(Journalentry), ref i1);
                        }
                        finally { 
                            // Unlocking must come before restoring, because assigning
                            // CurrentContext while the context is locked throws
                            // InvalidOperationException.
                            LicenseManager.UnlockContext(licenseManagerLock);
                            LicenseManager.CurrentContext = currentContext;
                        }
                    }
                } else {
                    // LicenseManager.Validate(Type, object) throws LicenseException when no valid
                    // license is granted, and that exception leaves the constructor. On success
                    // the license is kept in lob for Dispose.
                    lob = System.ComponentModel.LicenseManager.Validate(typeof(Journalentry), this);
                }
            }
        }
        
        /// <summary>
        /// Releases the license and clears lob, so a repeated call skips it, then disposes obj and
        /// the base component. It does this whatever the disposing flag is.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (lob != null) { 
                lob.Dispose();
                lob = null; 
            }
            obj.Dispose();
            base.Dispose(disposing);
        }
    }
}
