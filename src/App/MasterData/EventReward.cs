/*
 * Holds a fixed table of reward rows and offers two ways to read it. Each row ties an event and a
 * group number to a rate, an item with a count, and a gold amount. The static constructor maps
 * each row's numeric key to its row for lookup by id, using a private enum whose ordinals are row
 * positions. Preprocess walks the table once and cuts it into runs of adjacent rows that share
 * event and group. It stores each run as a Group under its event, so Select by event returns null
 * until Preprocess has run.
 */
using System.Collections.Generic;
namespace App.MasterData {
/// <summary>
/// Each instance is one row whose properties have private setters, so only the constructor fills
/// them; the static members own the table and the two indexes built from it.
/// </summary>
public class EventReward {
	/// <summary>
	/// The key is the event cast to int. Each list holds that event's Groups in the order their
	/// runs appear in the table, so list position matches the group number only while an event's
	/// runs are laid out in ascending group order with none dropped. It starts empty, and each
	/// Preprocess call clears and rebuilds it.
	/// </summary>
	private static Dictionary<int, List<Group>> _groupsByEvent = new Dictionary<int, List<Group>>();
	/// <summary>
	/// One run of adjacent table rows with the same event and group number. Three lists are kept in
	/// step: entry i of rateList, recordList and mstItemsCache all describe the same row.
	/// </summary>
	public class Group {
		/// <summary>
		/// The event this run was stored under, the same value as its dictionary key before the int
		/// cast.
		/// </summary>
		public App.MasterEnum.Event @event;
		/// <summary>
		/// Sum of every entry in rateList, kept equal to it by RemoveAt. For example, the
		/// Event_Blue group 0 run has rates 3, 3 and seven 2s, so it starts at 20, and removing its
		/// first row leaves 17.
		/// </summary>
		public int totalRate;
		/// <summary>
		/// Each row's rate in table order; for Event_Sany, rows 26 to 28, this is 3, 3, 1 with a
		/// totalRate of 7.
		/// </summary>
		public List<int> rateList;
		/// <summary>
		/// Position in recoards of the run's first row, counting skipped rows, so the
		/// Event_BalloonCorp run starts at 1 because row 0 is skipped. RemoveAt does not change it.
		/// </summary>
		public int startIndex;
		/// <summary>
		/// The run's rows, the same EventReward objects the table holds, in table order; the list
		/// itself is this Group's own copy.
		/// </summary>
		public List<EventReward> recordList;
		/// <summary>
		/// Created with one default entry per row and shortened along with the other lists by
		/// RemoveAt; nothing in this class writes real values into it.
		/// </summary>
		public List<Item> mstItemsCache;
		/// <summary>
		/// Drops row i from the run by removing its entry from all three lists and taking its rate
		/// off totalRate. The lists stay the same length and totalRate stays their sum. Later rows
		/// shift down by one index. An index outside the list, including a negative one, leaves the
		/// Group unchanged.
		/// </summary>
		public void RemoveAt(int i) {
			// Checked against rateList alone; the other lists are always kept the same length, so
			// the same bound holds for them.
			if (i < 0 || i >= rateList.Count) {
                return;
            }
			// The rate must be read before rateList.RemoveAt. Reading it afterwards would pick up
			// the next row's rate, now shifted into slot i, and subtract the wrong amount.
			totalRate -= rateList[i];
			rateList.RemoveAt(i);
			recordList.RemoveAt(i);
			mstItemsCache.RemoveAt(i);
		}
	}
	/// <summary>
	/// Returns the event's Group at list position group, and Preprocess fills those positions in
	/// table order. With the current table, Select(Event_Blue, 1) gives the run holding only the
	/// 100 gold row, with totalRate 1. Returns null when the event has no stored Groups, which
	/// covers every event before Preprocess runs. A position past the end of the list, or a
	/// negative one, makes the List indexer throw ArgumentOutOfRangeException instead of returning
	/// null.
	/// </summary>
	public static Group Select(App.MasterEnum.Event @event, int group = 0)
	{
		List<Group> groups;
		// Looks up by the event's int value, the same cast Preprocess uses when it stores Groups.
		if(_groupsByEvent.TryGetValue((int)@event, out groups))
		{
			// No copy is made: the caller gets the stored Group, so edits to it, such as RemoveAt,
			// are seen by every later Select for that event and position until Preprocess rebuilds
			// the groups.
			return groups[group];
		}
		return null;
	}

	/// <summary>
	/// Rebuilds _groupsByEvent in one pass over recoards, holding the current run in local
	/// accumulators. It stores the run as a Group each time a kept row's event or group differs
	/// from the previous kept row's. Rows are never sorted, so table order decides the runs: two
	/// rows of the same event and group separated by a row of another group become two separate
	/// Groups. A run whose rates sum to zero or less is not stored, which moves later runs of the
	/// same event down one list position.
	/// </summary>
	public static void Preprocess()
	{
		// Clearing first lets Preprocess be called again without appending duplicate Groups. Group
		// objects from an earlier call, including ones changed with RemoveAt, are dropped from the
		// index.
		_groupsByEvent.Clear();
		// Together with lastGroup, this holds the event and group of the previous kept row, which
		// each new row is compared against to detect the start of a run. On the first kept row the
		// accumulators are still empty, so even if a change is detected nothing is stored, because
		// totalRate is 0.
		App.MasterEnum.Event lastEvent = App.MasterEnum.Event.None;
		// Table position of the current run's first row, copied into Group.startIndex.
		int lastEventIdx = 0;
		// Running sum of the current run's rates; it also decides whether a finished run gets
		// stored.
		int totalRate = 0;
		int lastGroup = 0;
		// The capacity of 30 only sizes the first allocation, and the list grows if a run is
		// longer. Both this list and records are reused for every run and cleared at each
		// boundary.
		List<int> rates = new List<int>(30);
		List<EventReward> records = new List<EventReward>();
		// Walks rows in array order from position 0, so row order alone decides where runs begin
		// and end.
		for (int i = 0; i < recoards.Length; i++) {
			EventReward rec = recoards[i];
			// Skipped rows neither end the current run nor reset the accumulators, so a skipped
			// row lying between two rows of the same event and group does not split them.
			if ((int)rec.id == 0)
				continue; // 無効値
			if ((int)rec.@event == 0)
				continue; // 無アイベントなら無視
			// 別グループか調べる
			if (rec.@event != lastEvent || rec.group != lastGroup) {
				// グループが変わったら結果を反映する
				if (totalRate > 0) {
					// The run being stored belongs to the previous rows, so the key is lastEvent,
					// not rec.event. The current row has not been added yet and starts the next
					// run.
					List<Group> groups;
					// The first stored run of an event creates its list, and later runs of that
					// event are appended. This gives Event_Blue its group 0 run at position 0 and
					// its group 1 run at position 1.
					if (!_groupsByEvent.TryGetValue((int)lastEvent, out groups)) {
						groups = new List<Group>();
						_groupsByEvent.Add((int)lastEvent, groups);
					}
					// A new Group object is made for each stored run, so no two runs share one.
					Group g = new Group();
					g.@event = lastEvent;
					g.totalRate = totalRate;
					// A copy is required because rates is cleared right after this block and
					// reused for the next run. Storing the list itself would leave every Group
					// sharing one list that ends up holding only the final run's rates.
					g.rateList = new List<int>(rates);
					g.startIndex = lastEventIdx;
					// Copied for the same reason as rates; the copy holds references to the
					// table's row objects, not new rows.
					g.recordList = new List<EventReward>(records);
					// Sized to records.Count with default entries so that its indices line up with
					// rateList and recordList from the start.
					g.mstItemsCache = new List<Item>(new Item[records.Count]);
					// Appended, so its list position equals the number of runs already stored for
					// this event.
					groups.Add(g);
				}
				// Starts the next run at the current row. lastEventIdx takes i, its position in
				// the full table, so skipped rows before it still count.
				lastEvent = rec.@event;
				lastEventIdx = i;
				totalRate = 0;
				// Clearing instead of allocating new lists works only because the Group built
				// above took copies.
				rates.Clear();
				lastGroup = rec.group;
				records.Clear();
			}
			// Added after the boundary check, so the current row always lands in the run it starts
			// or continues. For Event_BalloonCorp rows 1 to 16 this builds rates 3, 3, 3, 3, nine
			// 2s, then 3, 3, 3, for a totalRate of 39.
			totalRate += rec.rate;
			rates.Add(rec.rate);
			records.Add(rec);
		}
		// The loop stores a run only when the next kept row differs, and the last run has no next
		// row. Without this block the table's final run, Event_Helm group 1 at row 85 with
		// totalRate 1, would never be stored. An empty table, or one whose rows are all skipped,
		// leaves totalRate at 0 and stores nothing.
		if (totalRate > 0) {
			List<Group> groups;
			if (!_groupsByEvent.TryGetValue((int)lastEvent, out groups)) {
				groups = new List<Group>();
				_groupsByEvent.Add((int)lastEvent, groups);
			}
			// Built exactly as in the loop. A change to how a Group is filled has to be made in
			// both places, or the last run will differ from the others.
			Group g = new Group();
			g.@event = lastEvent;
			g.totalRate = totalRate;
			g.rateList = new List<int>(rates);
			g.startIndex = lastEventIdx;
			g.recordList = new List<EventReward>(records);
			g.mstItemsCache = new List<Item>(new Item[records.Count]);
			groups.Add(g);
		}
	}

	/// <summary>
	/// Every row in table order. Preprocess depends on this order: rows of one event and group must
	/// sit next to each other, and an event's runs appear here in the order Select's group position
	/// numbers them. The static constructor reads rows by RIDX ordinal, so inserting, removing or
	/// moving a row means updating RIDX and the key map to match. The numbered marker above each
	/// row gives its position.
	/// </summary>
	private static readonly EventReward[] _recoards = new EventReward[] {
		// _0
		new EventReward(id_            : App.MasterEnum.EventReward.None
		            , value_         : 0
		            , event_         : App.MasterEnum.Event.None
		            , group_         : 0
		            , rate_          : 0
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _1
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0001
		            , value_         : 1
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0604
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _2
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0002
		            , value_         : 2
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0612
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _3
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0003
		            , value_         : 3
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0622
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _4
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0004
		            , value_         : 4
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0617
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _5
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0005
		            , value_         : 5
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0011
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _6
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0006
		            , value_         : 6
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0021
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _7
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0007
		            , value_         : 7
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0031
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _8
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0008
		            , value_         : 8
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0041
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _9
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0009
		            , value_         : 9
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0051
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _10
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0010
		            , value_         : 10
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0061
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _11
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0011
		            , value_         : 11
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0801
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _12
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0012
		            , value_         : 12
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0811
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _13
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0013
		            , value_         : 13
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0821
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _14
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0014
		            , value_         : 14
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0802
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _15
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0015
		            , value_         : 15
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0812
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _16
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0016
		            , value_         : 16
		            , event_         : App.MasterEnum.Event.Event_BalloonCorp
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0822
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _17
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0017
		            , value_         : 17
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0605
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _18
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0018
		            , value_         : 18
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0613
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _19
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0019
		            , value_         : 19
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0012
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _20
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0020
		            , value_         : 20
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0022
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _21
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0021
		            , value_         : 21
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0032
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _22
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0022
		            , value_         : 22
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0042
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _23
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0023
		            , value_         : 23
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0052
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _24
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0024
		            , value_         : 24
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0062
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _25
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0025
		            , value_         : 25
		            , event_         : App.MasterEnum.Event.Event_Luckey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 777
		            , releaseVer_    : 0
		           ),
		// _26
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0026
		            , value_         : 26
		            , event_         : App.MasterEnum.Event.Event_Sany
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0611
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _27
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0027
		            , value_         : 27
		            , event_         : App.MasterEnum.Event.Event_Sany
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0624
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _28
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0028
		            , value_         : 28
		            , event_         : App.MasterEnum.Event.Event_Sany
		            , group_         : 0
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.Item_0071
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _29
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0033
		            , value_         : 33
		            , event_         : App.MasterEnum.Event.Event_AkkaAndPosey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0011
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _30
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0034
		            , value_         : 34
		            , event_         : App.MasterEnum.Event.Event_AkkaAndPosey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0021
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _31
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0035
		            , value_         : 35
		            , event_         : App.MasterEnum.Event.Event_AkkaAndPosey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0031
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _32
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0036
		            , value_         : 36
		            , event_         : App.MasterEnum.Event.Event_AkkaAndPosey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0041
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _33
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0037
		            , value_         : 37
		            , event_         : App.MasterEnum.Event.Event_AkkaAndPosey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0051
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _34
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0038
		            , value_         : 38
		            , event_         : App.MasterEnum.Event.Event_AkkaAndPosey
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0061
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _35
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0046
		            , value_         : 46
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0609
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _36
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0047
		            , value_         : 47
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0631
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _37
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0048
		            , value_         : 48
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0011
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _38
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0049
		            , value_         : 49
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0021
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _39
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0050
		            , value_         : 50
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0031
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _40
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0051
		            , value_         : 51
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0041
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _41
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0052
		            , value_         : 52
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0051
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _42
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0053
		            , value_         : 53
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0061
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _43
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0054
		            , value_         : 54
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 1000
		            , releaseVer_    : 0
		           ),
		// _44
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0055
		            , value_         : 55
		            , event_         : App.MasterEnum.Event.Event_Blue
		            , group_         : 1
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 100
		            , releaseVer_    : 0
		           ),
		// _45
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0056
		            , value_         : 56
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0616
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _46
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0057
		            , value_         : 57
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0626
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _47
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0058
		            , value_         : 58
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0011
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _48
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0059
		            , value_         : 59
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0021
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _49
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0060
		            , value_         : 60
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0031
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _50
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0061
		            , value_         : 61
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0041
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _51
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0062
		            , value_         : 62
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0051
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _52
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0063
		            , value_         : 63
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0061
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _53
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0064
		            , value_         : 64
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 2000
		            , releaseVer_    : 0
		           ),
		// _54
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0065
		            , value_         : 65
		            , event_         : App.MasterEnum.Event.Event_Kemonas
		            , group_         : 1
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 200
		            , releaseVer_    : 0
		           ),
		// _55
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0066
		            , value_         : 66
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0603
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _56
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0067
		            , value_         : 67
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0634
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _57
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0068
		            , value_         : 68
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0012
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _58
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0069
		            , value_         : 69
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0022
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _59
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0070
		            , value_         : 70
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0032
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _60
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0071
		            , value_         : 71
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0042
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _61
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0072
		            , value_         : 72
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0052
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _62
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0073
		            , value_         : 73
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0062
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _63
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0074
		            , value_         : 74
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 3000
		            , releaseVer_    : 0
		           ),
		// _64
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0075
		            , value_         : 75
		            , event_         : App.MasterEnum.Event.Event_Gurumin
		            , group_         : 1
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 300
		            , releaseVer_    : 0
		           ),
		// _65
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0076
		            , value_         : 76
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0608
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _66
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0077
		            , value_         : 77
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 3
		            , item_          : App.MasterEnum.Item.Item_0630
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _67
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0078
		            , value_         : 78
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0012
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _68
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0079
		            , value_         : 79
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0022
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _69
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0080
		            , value_         : 80
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0032
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _70
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0081
		            , value_         : 81
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0042
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _71
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0082
		            , value_         : 82
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0052
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _72
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0083
		            , value_         : 83
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0062
		            , itemNum_       : 2
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _73
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0084
		            , value_         : 84
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 4000
		            , releaseVer_    : 0
		           ),
		// _74
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0085
		            , value_         : 85
		            , event_         : App.MasterEnum.Event.Event_Munk
		            , group_         : 1
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 400
		            , releaseVer_    : 0
		           ),
		// _75
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0086
		            , value_         : 86
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0012
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _76
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0087
		            , value_         : 87
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0022
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _77
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0088
		            , value_         : 88
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0032
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _78
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0089
		            , value_         : 89
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0042
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _79
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0090
		            , value_         : 90
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0052
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _80
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0091
		            , value_         : 91
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0062
		            , itemNum_       : 3
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _81
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0092
		            , value_         : 92
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 5000
		            , releaseVer_    : 0
		           ),
		// _82
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0093
		            , value_         : 93
		            , event_         : App.MasterEnum.Event.Event_Burney
		            , group_         : 1
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 500
		            , releaseVer_    : 0
		           ),
		// _83
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0123
		            , value_         : 123
		            , event_         : App.MasterEnum.Event.Event_Helm
		            , group_         : 0
		            , rate_          : 2
		            , item_          : App.MasterEnum.Item.Item_0813
		            , itemNum_       : 1
		            , gold_          : 0
		            , releaseVer_    : 0
		           ),
		// _84
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0124
		            , value_         : 124
		            , event_         : App.MasterEnum.Event.Event_Helm
		            , group_         : 0
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 6000
		            , releaseVer_    : 0
		           ),
		// _85
		new EventReward(id_            : App.MasterEnum.EventReward.EventReward_0125
		            , value_         : 125
		            , event_         : App.MasterEnum.Event.Event_Helm
		            , group_         : 1
		            , rate_          : 1
		            , item_          : App.MasterEnum.Item.None
		            , itemNum_       : 0
		            , gold_          : 600
		            , releaseVer_    : 0
		           ),
	};

	/// <summary>
	/// Stores each argument in the matching property unchanged, with no checks; the table rows call
	/// it with literal values.
	/// </summary>
	public EventReward(App.MasterEnum.EventReward id_, int value_, App.MasterEnum.Event event_, int group_, int rate_, App.MasterEnum.Item item_, int itemNum_, int gold_, int releaseVer_)
	{
		this.id = id_;
		this.value = value_;
		this.@event = event_;
		this.group = group_;
		this.rate = rate_;
		this.item = item_;
		this.itemNum = itemNum_;
		this.gold = gold_;
		this.releaseVer = releaseVer_;
	}

	/// <summary>
	/// Names row positions in _recoards by the numbers used as dictionary keys. Each member's name
	/// is its row's key, while its ordinal is the row's position, since members take consecutive
	/// values from 0. The two agree only up to _28.
	/// </summary>
	private enum RIDX
	{
		_0,
		_1,
		_2,
		_3,
		_4,
		_5,
		_6,
		_7,
		_8,
		_9,
		_10,
		_11,
		_12,
		_13,
		_14,
		_15,
		_16,
		_17,
		_18,
		_19,
		_20,
		_21,
		_22,
		_23,
		_24,
		_25,
		_26,
		_27,
		_28,
		/// <summary>
		/// From here names and ordinals part: _33 has ordinal 29, the position of the row whose
		/// value is 33, because keys 29 to 32 have no row.
		/// </summary>
		_33,
		_34,
		_35,
		_36,
		_37,
		_38,
		/// <summary>
		/// _46 has ordinal 35, following the gap in keys from 39 to 45.
		/// </summary>
		_46,
		_47,
		_48,
		_49,
		_50,
		_51,
		_52,
		_53,
		_54,
		_55,
		_56,
		_57,
		_58,
		_59,
		_60,
		_61,
		_62,
		_63,
		_64,
		_65,
		_66,
		_67,
		_68,
		_69,
		_70,
		_71,
		_72,
		_73,
		_74,
		_75,
		_76,
		_77,
		_78,
		_79,
		_80,
		_81,
		_82,
		_83,
		_84,
		_85,
		_86,
		_87,
		_88,
		_89,
		_90,
		_91,
		_92,
		_93,
		/// <summary>
		/// _123 has ordinal 83, following the gap in keys from 94 to 122. The last member, _125, is
		/// 85, the table's final index, so RIDX has exactly as many members as the table has rows.
		/// </summary>
		_123,
		_124,
		_125,
	}

	/// <summary>
	/// Maps each integer key to its row; it is assigned only by the static constructor.
	/// </summary>
	private static readonly Dictionary<int, EventReward> _keymap;
	/// <summary>
	/// Looks a row up by id cast to int. The keys are 0 to 28, 33 to 38, 46 to 93 and 123 to 125,
	/// matching each row's value field. Any other number returns null rather than throwing.
	/// </summary>
	public static EventReward Select(App.MasterEnum.EventReward id_) {
		EventReward record;
		if (_keymap.TryGetValue((int)id_, out record))
			return record;
		return null;
	}

	/// <summary>
	/// Builds _keymap before any static member is used. C# runs the static field initializers,
	/// including _recoards, before this body, so the rows exist when they are read here. Each key
	/// is written next to the RIDX member of the same name, so key and row stay paired only while
	/// RIDX ordinals match row positions. Add throws on a repeated key, which inside a static
	/// constructor becomes a TypeInitializationException on first use of the class.
	/// </summary>
	static EventReward()
	{
		Dictionary<int, EventReward> map = new Dictionary<int, EventReward>();
		// Key 0 maps to row 0, the all-zero row, so a lookup with key 0 returns it even though its
		// rate is 0.
		map.Add(0, _recoards[(int)RIDX._0]);
		map.Add(1, _recoards[(int)RIDX._1]);
		map.Add(2, _recoards[(int)RIDX._2]);
		map.Add(3, _recoards[(int)RIDX._3]);
		map.Add(4, _recoards[(int)RIDX._4]);
		map.Add(5, _recoards[(int)RIDX._5]);
		map.Add(6, _recoards[(int)RIDX._6]);
		map.Add(7, _recoards[(int)RIDX._7]);
		map.Add(8, _recoards[(int)RIDX._8]);
		map.Add(9, _recoards[(int)RIDX._9]);
		map.Add(10, _recoards[(int)RIDX._10]);
		map.Add(11, _recoards[(int)RIDX._11]);
		map.Add(12, _recoards[(int)RIDX._12]);
		map.Add(13, _recoards[(int)RIDX._13]);
		map.Add(14, _recoards[(int)RIDX._14]);
		map.Add(15, _recoards[(int)RIDX._15]);
		map.Add(16, _recoards[(int)RIDX._16]);
		map.Add(17, _recoards[(int)RIDX._17]);
		map.Add(18, _recoards[(int)RIDX._18]);
		map.Add(19, _recoards[(int)RIDX._19]);
		map.Add(20, _recoards[(int)RIDX._20]);
		map.Add(21, _recoards[(int)RIDX._21]);
		map.Add(22, _recoards[(int)RIDX._22]);
		map.Add(23, _recoards[(int)RIDX._23]);
		map.Add(24, _recoards[(int)RIDX._24]);
		map.Add(25, _recoards[(int)RIDX._25]);
		map.Add(26, _recoards[(int)RIDX._26]);
		map.Add(27, _recoards[(int)RIDX._27]);
		map.Add(28, _recoards[(int)RIDX._28]);
		// Worked case: RIDX._33 is 29, so key 33 points to _recoards[29], whose value is 33 and
		// whose event is Event_AkkaAndPosey.
		map.Add(33, _recoards[(int)RIDX._33]);
		map.Add(34, _recoards[(int)RIDX._34]);
		map.Add(35, _recoards[(int)RIDX._35]);
		map.Add(36, _recoards[(int)RIDX._36]);
		map.Add(37, _recoards[(int)RIDX._37]);
		map.Add(38, _recoards[(int)RIDX._38]);
		map.Add(46, _recoards[(int)RIDX._46]);
		map.Add(47, _recoards[(int)RIDX._47]);
		map.Add(48, _recoards[(int)RIDX._48]);
		map.Add(49, _recoards[(int)RIDX._49]);
		map.Add(50, _recoards[(int)RIDX._50]);
		map.Add(51, _recoards[(int)RIDX._51]);
		map.Add(52, _recoards[(int)RIDX._52]);
		map.Add(53, _recoards[(int)RIDX._53]);
		map.Add(54, _recoards[(int)RIDX._54]);
		map.Add(55, _recoards[(int)RIDX._55]);
		map.Add(56, _recoards[(int)RIDX._56]);
		map.Add(57, _recoards[(int)RIDX._57]);
		map.Add(58, _recoards[(int)RIDX._58]);
		map.Add(59, _recoards[(int)RIDX._59]);
		map.Add(60, _recoards[(int)RIDX._60]);
		map.Add(61, _recoards[(int)RIDX._61]);
		map.Add(62, _recoards[(int)RIDX._62]);
		map.Add(63, _recoards[(int)RIDX._63]);
		map.Add(64, _recoards[(int)RIDX._64]);
		map.Add(65, _recoards[(int)RIDX._65]);
		map.Add(66, _recoards[(int)RIDX._66]);
		map.Add(67, _recoards[(int)RIDX._67]);
		map.Add(68, _recoards[(int)RIDX._68]);
		map.Add(69, _recoards[(int)RIDX._69]);
		map.Add(70, _recoards[(int)RIDX._70]);
		map.Add(71, _recoards[(int)RIDX._71]);
		map.Add(72, _recoards[(int)RIDX._72]);
		map.Add(73, _recoards[(int)RIDX._73]);
		map.Add(74, _recoards[(int)RIDX._74]);
		map.Add(75, _recoards[(int)RIDX._75]);
		map.Add(76, _recoards[(int)RIDX._76]);
		map.Add(77, _recoards[(int)RIDX._77]);
		map.Add(78, _recoards[(int)RIDX._78]);
		map.Add(79, _recoards[(int)RIDX._79]);
		map.Add(80, _recoards[(int)RIDX._80]);
		map.Add(81, _recoards[(int)RIDX._81]);
		map.Add(82, _recoards[(int)RIDX._82]);
		map.Add(83, _recoards[(int)RIDX._83]);
		map.Add(84, _recoards[(int)RIDX._84]);
		map.Add(85, _recoards[(int)RIDX._85]);
		map.Add(86, _recoards[(int)RIDX._86]);
		map.Add(87, _recoards[(int)RIDX._87]);
		map.Add(88, _recoards[(int)RIDX._88]);
		map.Add(89, _recoards[(int)RIDX._89]);
		map.Add(90, _recoards[(int)RIDX._90]);
		map.Add(91, _recoards[(int)RIDX._91]);
		map.Add(92, _recoards[(int)RIDX._92]);
		map.Add(93, _recoards[(int)RIDX._93]);
		// Key 123 maps to row 83, the first Event_Helm row.
		map.Add(123, _recoards[(int)RIDX._123]);
		map.Add(124, _recoards[(int)RIDX._124]);
		map.Add(125, _recoards[(int)RIDX._125]);
		// _keymap is readonly, so this constructor is the one place it can be assigned.
		_keymap = map;
	}

	/// <summary>
	/// Exposes the table array itself rather than a copy. Preprocess iterates it, and its positions
	/// are the ones RIDX and Group.startIndex refer to.
	/// </summary>
	public static EventReward[] recoards
	{
		get
		{
			return _recoards;
		}
	}
	/// <summary>
	/// Row key. Preprocess skips a row whose id casts to 0, and Select(id) matches its argument
	/// against the literal keys in _keymap.
	/// </summary>
	public App.MasterEnum.EventReward id { get; private set; }
	/// <summary>
	/// For every row in the table, this equals the row's key in _keymap.
	/// </summary>
	public int value { get; private set; }
	/// <summary>
	/// Becomes the _groupsByEvent key after an int cast; rows with event value 0 are left out of
	/// every Group.
	/// </summary>
	public App.MasterEnum.Event @event { get; private set; }
	/// <summary>
	/// Compared with the previous kept row's group in Preprocess; a change starts a new run even
	/// when the event stays the same.
	/// </summary>
	public int group { get; private set; }
	/// <summary>
	/// Added into its run's totalRate and stored in rateList. A run whose rates sum to zero or less
	/// is not stored.
	/// </summary>
	public int rate { get; private set; }
	/// <summary>
	/// Each table row carries either an item with itemNum above 0 and gold 0, or item None with
	/// itemNum 0 and a gold amount; row 0 has neither.
	/// </summary>
	public App.MasterEnum.Item item { get; private set; }
	/// <summary>
	/// Count of the item given; it is 0 on gold-only rows.
	/// </summary>
	public int itemNum { get; private set; }
	public int gold { get; private set; }
	public int releaseVer { get; private set; }
}
}
