/*
 * Shows ability names in four UI slots. Appear puts an ability into the first hidden slot, or
 * restarts the slot already showing it; if neither exists, the ability waits in a queue of at most
 * ten. Each Tick moves queued abilities into slots that have become hidden, then advances every
 * slot's timers. Awake must run first, because it binds the slots to the children item0 to item3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace App.Battle
{
	public partial class AbilityUICtrl : MonoBehaviour
	{
		private const int						ItemNum		= 4;
		private const int						QueueMaxSize= 10;
		private Item[]							_items		= new Item[ ItemNum ];
		private Queue<App.MasterData.Ability>	_queue		= new Queue<App.MasterData.Ability>( QueueMaxSize );


		private void Awake()
		{
			for( int i = 0; i < _items.Length; ++i )
			{
				var itemRoot = this.transform.Find( string.Format( "item{0}", i ) );
				_items[ i ] = new Item( itemRoot );
			}
		}
		
		
		public void Tick( float deltaTime )
		{
			if( _queue.Count > 0 )
			{
				for( int i = 0; i < _items.Length; ++i )
				{
					if( _queue.Count == 0 ) break;
					// Only a fully hidden slot takes a queued ability; a slot still sliding out
					// stays Displayed until its hide callback runs.
					if( _items[ i ].status != ItemStatus.Hidden ) continue;

					_items[ i ].Appear( _queue.Dequeue() );
				}
			}
			for( int i = 0; i < _items.Length; ++i )
			{
				_items[i].Tick( deltaTime );
			}
		}
		
		
		public void Appear( App.MasterData.Ability mstAbility )
		{
			// 1 既に表示しているやつと同じか、アイドル状態の枠に登録
			// 2 (Queue登録)
			
			for( int i = 0; i < _items.Length; ++i )
			{
				if( _items[i].status == ItemStatus.Hidden )
				{
					_items[i].Appear( mstAbility );
					return;
				}
				else if( _items[i].displayedAbility == mstAbility.id )
				{ // 表示しきれていなかったら更新
					_items[i].Appear( mstAbility );
					return;
				}
			}
			// An ability already waiting in the queue is not queued twice.
			if( _queue.Contains( mstAbility ) ) return; // 予約になくて、空きもなかった = もう無理
			// When the queue is full the oldest waiting ability is dropped, so an eleventh arrival
			// evicts the first.
			if( _queue.Count == QueueMaxSize ) _queue.Dequeue(); // バッファが溢れるため先頭要素を捨てる
			_queue.Enqueue( mstAbility );
		}
	}
}
