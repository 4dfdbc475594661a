/*
 * Fetches user and process name lists from the server with one round trip each. A Packer acts as
 * both request and reply handler: it sends only its type code and reads back a counted list of
 * strings.
 */
using System.Windows.Forms;
using System;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication {
	public class UserAndProcessBuilder {
		private class Packer : IPackable {
			private uint type;
			public string[] items;

			public Packer(uint type) {
				this.type = type;
				items = new string[0];
			}

			#region IPackable Members

			public void PackTo( CMessage message ) {
				message.Type = type;
			}

			public void UnPackFrom( CMessage message ) {
				// A reply is accepted only if its type is the request type plus one with the upper
				// 16 bits flipped, e.g. 0x10 gives 0xFFFF0011. Otherwise items stays the empty
				// array set in the constructor.
				if( message.Type != ((type + 1) ^ 0xFFFF0000) ) return;
				// Reply layout is a DWord count, then for each item a DWord length followed by the
				// string.
				items = new string[message.getDWord()];
				for( int i = 0; i != items.Length; i++ )
					items[i] = message.getString( message.getDWord() );
			}

			public void OnError( Exception ex ) {
				Logger.DoLog( ex );
			}

			#endregion
		}

		public static string[] buildUsers() {
			Packer packer = new Packer( 16714501u );
			Dispatcher.Communicate( packer, packer, 0 );
			return packer.items;
		}


		public static string[] buildProcesses() {
			Packer packer = new Packer( 16714507u );
			Dispatcher.Communicate( packer, packer, 0 );
			return packer.items;
		}
	}
}
