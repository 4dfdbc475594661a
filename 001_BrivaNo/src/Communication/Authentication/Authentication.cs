/*
 * Holds a process-wide permission table and answers whether a given message type is allowed. The
 * SecurityDescriptor constructor builds the table as a three-level tree: pages (MainDescriptor),
 * groups (GroupDescriptor) and items (ItemDescriptor). Each group keeps a bitmask in Items, and
 * each item pairs one bit of that mask with a message type. Init fills the group masks from a flat
 * uint array in page-then-group order, toArray reads them back in the same order, and
 * RefreshMyAuth swaps in a descriptor from Dispatcher.GetDescription. Enabled walks the tree while
 * holding the static locker, which the descriptor property and initFrom also take.
 */
using System;
using BrivaNo.Communication.Functions.Operators;

namespace BrivaNo.Communication.Authentication
{ 
	//****************** AUTHENTICATION DESCRIPTOR ****************************
	public class Authentication 
	{
		//-------------- AUTH ENABLE FUNCTIONS -----------
		public static bool Enabled( uint msgType ) 
		{
			// Holding the lock for the whole walk stops initFrom or RefreshMyAuth from replacing
			// the descriptor mid-scan; the property getter takes the same lock again, which
			// Monitor allows on the same thread.
			lock(SecurityDescriptor.locker) 
			{
				// ret is the AND of the bit tests of every matching item, across all pages and
				// groups; val records whether any item matched at all.
				bool ret = true;
				bool val = false;
				// With no descriptor loaded every message is refused, unlike an unknown type on a
				// loaded descriptor, which is allowed.
				if (SecurityDescriptor.MySecurityDesctiptor == null)
				{
					return false;
				}
				//----------
				for( int groupPageCount = 0; groupPageCount < SecurityDescriptor.MySecurityDesctiptor.desctiptor.Length; groupPageCount++ ) 
				{
					// The default pages use uint.MaxValue, so this passes for any nonzero msgType;
					// msgType 0 fails every mask and the method returns true.
					if( ( SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].MessageMask & msgType ) != 0 ) // check the page masking
					{
						for( int groupElemCount = 0; groupElemCount < SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].Groups.Length; groupElemCount ++ ) 
						{
							// A group whose MessageMask is 0, such as the empty Home, SLT and
							// AlertEnabled groups, is never searched.
							if( ( SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].Groups[ groupElemCount ].MessageMask & msgType ) != 0 ) // check the group masking
							{ 
								for( int itemCount = 0; itemCount <  SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].Groups[ groupElemCount ].ItemArray.Length; itemCount ++ )
								{
									if( SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].Groups[ groupElemCount ].ItemArray[ itemCount ].MessageType == msgType ) 
									{
										// Example: msgType 16713473 passes the Reports mask 3840
										// and matches the item with CodeValue 1; with group Items
										// 3, 1&3 is nonzero and ret stays true, with Items 2 it
										// becomes false.
										ret = ret  && ( ( SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].Groups[ groupElemCount ].ItemArray[ itemCount ].CodeValue & 
										                   SecurityDescriptor.MySecurityDesctiptor.desctiptor[ groupPageCount ].Groups[ groupElemCount ].Items ) != 0 );
										val = true;
									}
								}
							}
						}
					}
				}
				//--------------------------
				return  val==false?true:ret;
			}
		}
		
		/// <summary>
		/// Goes through initFrom, so the shared descriptor is replaced by a fresh default tree
		/// before the values are loaded, and groups left without a value keep 0.
		/// </summary>
		public static void Init(uint[] items)
		{
			SecurityDescriptor.initFrom(items);
		}
		
		public static void RefreshMyAuth()
		{
			lock(SecurityDescriptor.locker) 
			{
				// Whatever GetDescription(0) returns becomes the shared descriptor, and it is
				// swapped under the lock; a null result makes Enabled return false.
				SecurityDescriptor.MySecurityDesctiptor = Dispatcher.GetDescription(0);
			}
		}
		
		//-------------- DESCRIPTORS ---------------------
		//--- MAIN DESCRIPTOR 
		public class MainDescriptor
		{
			public int				NameCode;
			public GroupDescriptor[]	Groups;
			public uint				MessageMask;
			public MainDescriptor( int name, uint mask, GroupDescriptor[] groups )
			{
				NameCode = name;	
				MessageMask = mask;
				// The array is copied, so later changes to the caller's array do not reach this
				// page, but the GroupDescriptor objects themselves are shared.
				Groups = new GroupDescriptor[groups.Length];
				groups.CopyTo( Groups, 0 );
			}
		} 
		//--- GROUPS DESCRIPTORS
		public class GroupDescriptor
		{
			/// <summary>
			/// Mask storage for every group type except AlertEnabled.
			/// </summary>
			uint items;
			public uint Items 
			{
				set 
				{
					// For an AlertEnabled group the value goes to the static flag shared by all
					// instances; any nonzero value sets it.
					if(typeID == AuthBaseType_T.AlertEnabled) 
					{
						if(value==0)
							AlertEnabled=false;
						else
							AlertEnabled=true;
					} 
					else 
					{
						items = value;
					}
				}
				get 
				{
					// An AlertEnabled group always reports 1, so toArray emits 1 in its slot
					// whatever the flag holds.
					return (typeID!=AuthBaseType_T.AlertEnabled?items:1);
				}
			}
			public uint				MessageMask;
			public int				NameCode;
			public ItemDescriptor[]	ItemArray;
			public AuthBaseType_T	typeID;
			/// <summary>
			/// Static: one flag for the whole process, written only through an AlertEnabled group's
			/// Items setter.
			/// </summary>
			public static bool AlertEnabled;
			private GroupDescriptor()
			{
				Items = 0;
				NameCode = 0;
			}
			public GroupDescriptor(int name, AuthBaseType_T typ, uint mask, ItemDescriptor[] itemarr)
			{
				// This runs while typeID still holds its default Home, so the 0 lands in items
				// even for an AlertEnabled group and leaves the static flag untouched.
				Items = 0;
				NameCode = name;
				ItemArray= new ItemDescriptor[itemarr.Length];
				itemarr.CopyTo( ItemArray, 0 );
				typeID=typ;
				MessageMask = mask;
			}
			private GroupDescriptor(int name, uint cvalue)
			{
				Items = cvalue;
				NameCode = name;
			}
		}
		//--- ITEMS DESCRIPTORS
		public class ItemDescriptor
		{
			public int   	NameCode;
			/// <summary>
			/// A single bit within the group; Enabled tests it against the group's Items.
			/// </summary>
			public uint		CodeValue;
			/// <summary>
			/// Enabled compares this for equality with the requested msgType, after the page and
			/// group masks have passed.
			/// </summary>
			public uint		MessageType;
			
			private ItemDescriptor()
			{
				NameCode = 0;
				CodeValue = 0;
			}
			public ItemDescriptor(int code, uint cvalue, uint type)
			{
				NameCode = code;
				CodeValue = cvalue;
				MessageType = type;
			}
		}
		//--- SECURITY DESCRIPTOR 
		public class SecurityDescriptor
		{
			/// <summary>
			/// Indexed by Auth_Main_T: Pages, Maintenance, Forest.
			/// </summary>
			public MainDescriptor[] desctiptor;
			private static SecurityDescriptor mySecurityDesctiptor;
			
			public static object locker = new Object();
			
			public static SecurityDescriptor MySecurityDesctiptor
			{
				get 
				{
					// The lock object is recreated if it was ever cleared, so lock() never
					// receives null.
					if(locker == null)
						locker = new Object();
					
					lock(locker) 
					{
						return mySecurityDesctiptor;
					}
				}
				set 
				{
					if(locker == null)
						locker = new Object();
					
					lock(locker) 
					{
						mySecurityDesctiptor=value;
					}
				}
			}
			
			public static void initFrom(uint[] Auth_Items)
			{
				if(locker == null)
					locker = new Object();
				
				lock(locker) 
				{
					int main = 0;
					int elem = 0;
					// The fresh default tree is published before it is filled; holding locker
					// throughout keeps Enabled from seeing partly loaded masks.
					MySecurityDesctiptor = new SecurityDescriptor();
					//----
					for( int count = 0; count < Auth_Items.Length && main < MySecurityDesctiptor.desctiptor.Length && elem < MySecurityDesctiptor.desctiptor[ main ].Groups.Length; count ++ )
					{
						// Values are taken in page-then-group order; the default tree has 7+6+7 =
						// 20 groups, so index 7 lands on Hosts, the first Maintenance group, extra
						// values are ignored and missing ones leave 0.
						MySecurityDesctiptor.desctiptor[ main ].Groups[ elem ].Items = Auth_Items[ count ];
						elem ++;
						// After the last group of the last page, main equals desctiptor.Length,
						// and the loop condition checks that before indexing Groups.
						if( elem >= MySecurityDesctiptor.desctiptor[ main ].Groups.Length )
						{
							main ++;
							elem = 0;
						}
					}
				}
			}		
			/// <summary>
			/// Same walk as initFrom, but it writes into this instance, takes no lock and does not
			/// reset groups beyond the supplied values.
			/// </summary>
			public void initElement(uint[] Auth_Items)
			{
				int main = 0;
				int elem = 0;
				//----
				for( int count = 0; count < Auth_Items.Length && main < desctiptor.Length && elem < desctiptor[ main ].Groups.Length; count ++ )
				{
					desctiptor[ main ].Groups[ elem ].Items = Auth_Items[ count ];
					elem ++;
					if( elem >= desctiptor[ main ].Groups.Length )
					{
						main ++;
						elem = 0;
					}
				}
			}
			public uint[] toArray()
			{
				int count = 0, main = 0, elem = 0, test = 0;
				// The first pass only counts groups; for the default tree count ends at 20.
				for( ; main < desctiptor.Length && elem < desctiptor[ main ].Groups.Length; count ++, test ++ )
				{
					elem ++;
					if( elem >= desctiptor[ main ].Groups.Length )
					{
						main ++;
						elem = 0;
					}
				}
				// The second pass copies Items in the same order initFrom reads them, so the
				// result can be passed back to Init.
				uint[] retVal = new uint[ count ];
				test = 0;
				main = 0;
				elem = 0;
				for( ; test < retVal.Length && main < desctiptor.Length && elem < desctiptor[ main ].Groups.Length; test ++ )
				{
					// For the default tree the last element, the AlertEnabled group, is always 1.
					retVal[ test ] = desctiptor[ main ].Groups[ elem ].Items;
					elem ++;
					if( elem >= desctiptor[ main ].Groups.Length )
					{
						main ++;
						elem = 0;
					}
				}
				return retVal;
			}
			
			//--------------
			public SecurityDescriptor()
			{
				// ***** INIT DESCRIPTOR MAIN LEVEL *****
				MainDescriptor[] mainLvl = new MainDescriptor[ (int)Auth_Main_T.Length ];
				
				// ***** PAGE 1 *****
				GroupDescriptor[] pg1grp = new GroupDescriptor[ 7 ];
				// Within each group every item has a distinct single-bit CodeValue, and each
				// group's position in its page fixes its index in the flat array used by Init and
				// toArray.
				pg1grp[ 0 ] = new GroupDescriptor( 1, AuthBaseType_T.Home, 0u, new ItemDescriptor[] {} );
				pg1grp[ 1 ] = new GroupDescriptor( 2, AuthBaseType_T.Monitors, 1024u, new ItemDescriptor[] {
					new ItemDescriptor( 3, 1u, 16712705u ),
					new ItemDescriptor( 4, 2u, 16712706u ) } );
				pg1grp[ 2 ] = new GroupDescriptor( 5, AuthBaseType_T.Reports, 3840u, new ItemDescriptor[] {
					new ItemDescriptor( 6, 1u, 16713473u ),
					new ItemDescriptor( 7, 2u, 4294905348u ) } );
				pg1grp[ 3 ] = new GroupDescriptor( 8, AuthBaseType_T.Home, 2816u, new ItemDescriptor[] {
					new ItemDescriptor( 9, 1u, 16714497u ),
					new ItemDescriptor( 10, 2u, 16714505u ),
					new ItemDescriptor( 11, 4u, 4294904586u ) } );
				pg1grp[ 4 ] = new GroupDescriptor( 12, AuthBaseType_T.SLT, 0u, new ItemDescriptor[] {} );
				pg1grp[ 5 ] = new GroupDescriptor( 13, AuthBaseType_T.AutoReport, 1792u, new ItemDescriptor[] {
					new ItemDescriptor( 14, 1u, 4294903568u ),
					new ItemDescriptor( 15, 2u, 4294903569u ),
					new ItemDescriptor( 16, 4u, 4294903570u ),
					new ItemDescriptor( 17, 8u, 4294903571u ),
					new ItemDescriptor( 18, 16u, 4294903572u ),
					new ItemDescriptor( 19, 32u, 4294903573u ),
					new ItemDescriptor( 20, 64u, 4294903574u ),
					new ItemDescriptor( 21, 128u, 4294903575u ),
					new ItemDescriptor( 22, 256u, 4294903576u ),
					new ItemDescriptor( 23, 512u, 4294903577u ) } );
				pg1grp[ 6 ] = new GroupDescriptor( 24, AuthBaseType_T.Center, 40960u, new ItemDescriptor[] {
					new ItemDescriptor( 25, 1u, 4294942720u ),
					new ItemDescriptor( 26, 2u, 4294942721u ),
					new ItemDescriptor( 27, 4u, 4294942722u ),
					new ItemDescriptor( 28, 8u, 4294942723u ),
					new ItemDescriptor( 29, 16u, 4294942724u ),
					new ItemDescriptor( 30, 32u, 4294942725u ),
					new ItemDescriptor( 31, 64u, 4294942726u ),
					new ItemDescriptor( 32, 128u, 4294942727u ),
					new ItemDescriptor( 33, 256u, 4294942728u ),
					new ItemDescriptor( 34, 512u, 4294942729u ),
					new ItemDescriptor( 35, 1024u, 4294903832u ),
					new ItemDescriptor( 36, 2048u, 4294903840u ),
					new ItemDescriptor( 37, 4096u, 4294903841u ),
					new ItemDescriptor( 38, 8192u, 4294903842u ),
					new ItemDescriptor( 39, 16384u, 4294903843u ),
					new ItemDescriptor( 40, 32768u, 4294903844u ),
					new ItemDescriptor( 41, 65536u, 4294903845u ),
					new ItemDescriptor( 42, 131072u, 4294903846u ),
					new ItemDescriptor( 43, 262144u, 4294903847u ),
					new ItemDescriptor( 44, 524288u, 16713028u ) } );
				// uint.MaxValue lets every nonzero message type through the page filter, so only
				// the group masks narrow the search.
				mainLvl[ (int)Auth_Main_T.Pages ] = new MainDescriptor( 0, uint.MaxValue, pg1grp );
				
				// ***** PAGE 2 *****
				mainLvl[ (int)Auth_Main_T.Maintenance ] = new MainDescriptor( 45, uint.MaxValue, new GroupDescriptor[] {
					new GroupDescriptor( 46, AuthBaseType_T.Hosts, 40192u, new ItemDescriptor[] {
						new ItemDescriptor( 47, 1u, 16712964u ),
						new ItemDescriptor( 48, 2u, 16712965u ),
						new ItemDescriptor( 49, 4u, 16712969u ),
						new ItemDescriptor( 50, 8u, 16712970u ),
						new ItemDescriptor( 51, 16u, 4294903092u ),
						new ItemDescriptor( 52, 32u, 16712968u ),
						new ItemDescriptor( 53, 64u, 4294938624u ),
						new ItemDescriptor( 54, 128u, 4294938625u ),
						new ItemDescriptor( 55, 256u, 16715016u ),
						new ItemDescriptor( 56, 512u, 16715014u ),
						new ItemDescriptor( 57, 1024u, 4294905097u ),
						new ItemDescriptor( 58, 2048u, 4294903065u ),
						new ItemDescriptor( 59, 4096u, 4294903070u ),
						new ItemDescriptor( 60, 8192u, 4294903111u ) } ),
					new GroupDescriptor( 61, AuthBaseType_T.Properties, 2816u, new ItemDescriptor[] {
						new ItemDescriptor( 62, 1u, 16714501u ),
						new ItemDescriptor( 63, 2u, 16714503u ) } ),
					new GroupDescriptor( 64, AuthBaseType_T.Servers, 2304u, new ItemDescriptor[] {
						new ItemDescriptor( 65, 1u, 16713985u ),
						new ItemDescriptor( 66, 2u, 16714002u ),
						new ItemDescriptor( 67, 4u, 16714080u ),
						new ItemDescriptor( 68, 8u, 4294904162u ),
						new ItemDescriptor( 69, 16u, 4294904177u ),
						new ItemDescriptor( 70, 32u, 4294904193u ) } ),
					new GroupDescriptor( 71, AuthBaseType_T.Archives, 2304u, new ItemDescriptor[] {
						new ItemDescriptor( 72, 1u, 16714032u ),
						new ItemDescriptor( 73, 2u, 16714033u ),
						new ItemDescriptor( 74, 4u, 4278192434u ) } ),
					new GroupDescriptor( 75, AuthBaseType_T.Operators, 8192u, new ItemDescriptor[] {
						new ItemDescriptor( 76, 1u, 4294909959u ),
						new ItemDescriptor( 77, 2u, 4294909960u ),
						new ItemDescriptor( 78, 4u, 4294909953u ),
						new ItemDescriptor( 79, 8u, 4294909954u ),
						new ItemDescriptor( 80, 16u, 4294909955u ),
						new ItemDescriptor( 81, 32u, 4294909956u ),
						new ItemDescriptor( 82, 64u, 4294909957u ),
						new ItemDescriptor( 83, 128u, 4294909958u ) } ),
					new GroupDescriptor( 84, AuthBaseType_T.ServerLog, 3328u, new ItemDescriptor[] {
						new ItemDescriptor( 85, 1u, 16714000u ),
						new ItemDescriptor( 86, 2u, 16714001u ),
						new ItemDescriptor( 87, 4u, 16712720u ),
						new ItemDescriptor( 88, 8u, 16714064u ) } ) } );
				
				// ***** PAGE 3 *****
				GroupDescriptor[] pg3grp = new GroupDescriptor[ 7 ];
				pg3grp[ 0 ] = new GroupDescriptor( 90, AuthBaseType_T.Rules, 28672u, new ItemDescriptor[] {
					new ItemDescriptor( 91, 1u, 4294930432u ),
					new ItemDescriptor( 92, 2u, 4294930433u ),
					new ItemDescriptor( 93, 4u, 4294930435u ),
					new ItemDescriptor( 94, 8u, 4294930436u ),
					new ItemDescriptor( 95, 16u, 4294930437u ),
					new ItemDescriptor( 96, 32u, 4294930446u ),
					new ItemDescriptor( 97, 64u, 4294930452u ),
					new ItemDescriptor( 98, 128u, 4294930448u ),
					new ItemDescriptor( 99, 256u, 4294930449u ),
					new ItemDescriptor( 100, 512u, 4294930450u ),
					new ItemDescriptor( 101, 1024u, 4294930464u ),
					new ItemDescriptor( 102, 2048u, 4294930465u ),
					new ItemDescriptor( 103, 4096u, 4294930466u ),
					new ItemDescriptor( 104, 8192u, 4294930480u ),
					new ItemDescriptor( 105, 16384u, 4294930481u ),
					new ItemDescriptor( 106, 32768u, 4294930482u ) } );
				pg3grp[ 1 ] = new GroupDescriptor( 107, AuthBaseType_T.LogFilters, 3072u, new ItemDescriptor[] {
					new ItemDescriptor( 108, 1u, 16714752u ),
					new ItemDescriptor( 109, 2u, 16714753u ),
					new ItemDescriptor( 110, 4u, 16714754u ),
					new ItemDescriptor( 111, 8u, 16714768u ),
					new ItemDescriptor( 112, 16u, 16714769u ),
					new ItemDescriptor( 113, 32u, 16714770u ),
					new ItemDescriptor( 114, 64u, 16714784u ),
					new ItemDescriptor( 115, 128u, 16714785u ),
					new ItemDescriptor( 116, 256u, 16714786u ),
					new ItemDescriptor( 117, 512u, 16714800u ),
					new ItemDescriptor( 118, 1024u, 16714801u ),
					new ItemDescriptor( 119, 2048u, 16714802u ) } );
				pg3grp[ 2 ] = new GroupDescriptor( 120, AuthBaseType_T.Filters, 1536u, new ItemDescriptor[] {
					new ItemDescriptor( 121, 1u, 16713216u ),
					new ItemDescriptor( 122, 2u, 16713217u ),
					new ItemDescriptor( 123, 4u, 16713218u ),
					new ItemDescriptor( 124, 8u, 16713232u ),
					new ItemDescriptor( 125, 16u, 16713233u ),
					new ItemDescriptor( 126, 32u, 16713234u ),
					new ItemDescriptor( 127, 64u, 16713248u ),
					new ItemDescriptor( 128, 128u, 16713249u ),
					new ItemDescriptor( 129, 256u, 16713250u ),
					new ItemDescriptor( 130, 512u, 16713264u ),
					new ItemDescriptor( 131, 1024u, 16713265u ),
					new ItemDescriptor( 132, 2048u, 16713266u ) } );
				pg3grp[ 3 ] = new GroupDescriptor( 133, AuthBaseType_T.Devices, 23808u, new ItemDescriptor[] {
					new ItemDescriptor( 134, 1u, 4294922240u ),
					new ItemDescriptor( 135, 2u, 4294922241u ),
					new ItemDescriptor( 136, 4u, 4294922242u ),
					new ItemDescriptor( 137, 8u, 4294922256u ),
					new ItemDescriptor( 138, 16u, 4294922257u ),
					new ItemDescriptor( 139, 32u, 4294922258u ),
					new ItemDescriptor( 140, 64u, 4294922260u ),
					new ItemDescriptor( 141, 128u, 4294922261u ),
					new ItemDescriptor( 142, 256u, 4294922266u ),
					new ItemDescriptor( 143, 512u, 4294922267u ),
					new ItemDescriptor( 144, 1024u, 4294922272u ),
					new ItemDescriptor( 145, 2048u, 4294922273u ),
					new ItemDescriptor( 146, 4096u, 4294922274u ),
					new ItemDescriptor( 147, 8192u, 4294922288u ),
					new ItemDescriptor( 148, 16384u, 4294922289u ),
					new ItemDescriptor( 149, 32768u, 4294922290u ),
					new ItemDescriptor( 150, 65536u, 4294922304u ),
					new ItemDescriptor( 151, 131072u, 4294922305u ),
					new ItemDescriptor( 152, 262144u, 4294922306u ),
					new ItemDescriptor( 153, 524288u, 4294905099u ) } );
				pg3grp[ 4 ] = new GroupDescriptor( 154, AuthBaseType_T.Quarantines, 3840u, new ItemDescriptor[] {
					new ItemDescriptor( 155, 1u, 4294905600u ),
					new ItemDescriptor( 156, 2u, 4294905601u ),
					new ItemDescriptor( 157, 4u, 4294905602u ),
					new ItemDescriptor( 158, 8u, 4294905604u ),
					new ItemDescriptor( 159, 16u, 4294905606u ),
					new ItemDescriptor( 160, 32u, 4294905609u ),
					new ItemDescriptor( 161, 64u, 4294905664u ),
					new ItemDescriptor( 162, 128u, 4294905665u ),
					new ItemDescriptor( 163, 256u, 4294905680u ),
					new ItemDescriptor( 164, 512u, 4294905681u ),
					new ItemDescriptor( 165, 1024u, 4294905696u ),
					new ItemDescriptor( 166, 2048u, 4294905697u ),
					new ItemDescriptor( 167, 4096u, 4294905712u ),
					new ItemDescriptor( 168, 8192u, 4294905713u ),
					new ItemDescriptor( 169, 16384u, 4294905728u ),
					new ItemDescriptor( 170, 32768u, 4294905729u ),
					new ItemDescriptor( 171, 65536u, 4294905744u ),
					new ItemDescriptor( 172, 131072u, 4294905745u ),
					new ItemDescriptor( 173, 262144u, 4294905616u ),
					new ItemDescriptor( 174, 524288u, 4294905617u ),
					new ItemDescriptor( 175, 1048576u, 4294905632u ),
					new ItemDescriptor( 176, 2097152u, 4294905633u ),
					new ItemDescriptor( 177, 4194304u, 4294905648u ),
					new ItemDescriptor( 178, 8388608u, 4294905649u ) } );
				pg3grp[ 5 ] = new GroupDescriptor( 179, AuthBaseType_T.Printers, 24576u, new ItemDescriptor[] {
					new ItemDescriptor( 180, 1u, 4294926336u ),
					new ItemDescriptor( 181, 2u, 4294926337u ),
					new ItemDescriptor( 182, 4u, 4294926338u ),
					new ItemDescriptor( 183, 8u, 4294926352u ),
					new ItemDescriptor( 184, 16u, 4294926353u ),
					new ItemDescriptor( 185, 32u, 4294926354u ),
					new ItemDescriptor( 186, 64u, 4294926356u ),
					new ItemDescriptor( 187, 128u, 4294926358u ),
					new ItemDescriptor( 188, 256u, 4294926363u ),
					new ItemDescriptor( 189, 512u, 4294926368u ),
					new ItemDescriptor( 190, 1024u, 4294926369u ),
					new ItemDescriptor( 191, 2048u, 4294926370u ),
					new ItemDescriptor( 192, 4096u, 4294926384u ),
					new ItemDescriptor( 193, 8192u, 4294926385u ),
					new ItemDescriptor( 194, 16384u, 4294926386u ),
					new ItemDescriptor( 195, 32768u, 4294926400u ),
					new ItemDescriptor( 196, 65536u, 4294926401u ),
					new ItemDescriptor( 197, 131072u, 4294926402u ) } );
				// NameCode -1, mask 0 and no items: Enabled never consults this group, and its
				// slot, the last of the 20, only drives the static AlertEnabled flag.
				pg3grp[ 6 ] = new GroupDescriptor( -1, AuthBaseType_T.AlertEnabled, 0u, new ItemDescriptor[] {} );
				mainLvl[ (int)Auth_Main_T.Forest ] = new MainDescriptor( 89, uint.MaxValue, pg3grp );
				
				// The pages are assigned only after every group is built.
				desctiptor = mainLvl;
			}
		}
		//********************* END AUTHENTICATION DESCRIPTOR  ***********************
		
		//--- AUTHENTICATION TYPE IDS -----
		public enum AuthBaseType_T
		{
			/// <summary>
			/// Tags each group; inside this file only AlertEnabled changes how Items behaves.
			/// </summary>
			Home,
			Monitors,
			Reports,
			FLT,
			SLT,
			AutoReport,
			Center,
			Hosts,
			Properties,
			Servers,
			Archives,
			Operators,
			ServerLog,
			Rules,
			LogFilters,
			Filters,
			Devices,
			Quarantines,
			Printers,
			AlertEnabled,
			/// <summary>
			/// Equals the number of entries before it.
			/// </summary>
			Length
		};
		
		
		public enum Auth_Main_T
		{
			Pages,
			Maintenance,
			Forest,
			/// <summary>
			/// Equals 3 and sizes the page array in the SecurityDescriptor constructor.
			/// </summary>
			Length
		};
	}
}
