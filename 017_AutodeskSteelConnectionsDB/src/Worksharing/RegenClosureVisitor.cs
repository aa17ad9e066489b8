using Autodesk.AdvanceSteel.Connection;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.SteelConnectionsDB.Worksharing
{
    /// <summary>
    /// In this scenario we do only need to generate partial objects, but also propagate all dependents
    /// </summary>
    class RegenClosureVisitor : VisitorBase
    {
        SteelAttDocument _att = null;
        RegenInfo.eRegenReason _regenReason;
        RegenInfo _regenInfo; 
        Dictionary<Guid, RegenInfo.eRegenReason> _newItems2Process;

        /// <summary>
        /// If not NULL, it means we should build support information for all objects which get relation to an object in this set.
        /// </summary>
        HashSet<Guid> _supportItems = null; // build support information for all objects which get relation to an object in this set

        /// <summary>
        /// If TRUE we should analyze objects to see what their relation is to objects with relation based on the fields above.
        /// For example, when a bolt hole is erased we need to build support information for the bolts referred by the bolt hole.
        /// </summary>
        bool ShouldBuildSupport
        {
            get
            {
                return null != _supportItems;
            }
        }

        public RegenClosureVisitor(SteelAttDocument att
            , RegenInfo.eRegenReason rr
            , RegenInfo regenInfo
            , Dictionary<Guid, RegenInfo.eRegenReason> newItems2Process
            , HashSet<Guid> supportItems
            )
        {
            _att = att;
            _regenReason = rr;
            _regenInfo = regenInfo;
            _newItems2Process = newItems2Process;
            _supportItems = supportItems;
        }

		public override void visit_AutoConstructionObject(AutoConstructionObject obj)
		{
			if (null == obj)
			{
				SCAssert.Assert(false, "Invalid fabrication object in regeneration");
				return;
			}

			// Every visit method follows the same ladder, checked strongest first: erased, hard
			// change, then the weaker reasons. At each step, if _regenInfo already holds the
			// reason, the method returns early. Otherwise, if the incoming reason has that bit, it
			// propagates and returns. Because of this order, one visit only ever runs the
			// strongest branch.
			if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
			{
				return; // this item is fully regenned, no point to go further
			}
			if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
			{
				IEnumerable<Guid> drivenUids = this.GetAllDriven(obj); // all driven must be deleted
				foreach(var uid in drivenUids)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kErased);

				// switch the direction because erasures take place from the bottom up
				IEnumerable<Guid> driversUids = this.GetAllDrivers(obj);
				foreach (var uid in driversUids)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardFeatureChanged);
				this.AddDriverJointAsErase(obj); // this should not be needed because erasure is never effective at driver level

				// everything else is obsolete
				_regenInfo._reason |= RegenInfo.eRegenReason.kAll;
				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
			{
				return;
			}
			if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
			{
				IEnumerable<Guid> drivenUids = this.GetAllDriven(obj); // all driven must be deleted
				foreach (var uid in drivenUids)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kErased);

				// switch the direction because erasures take place from the bottom up
				IEnumerable<Guid> driversUids = this.GetAllDrivers(obj);
				foreach (var uid in driversUids)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardFeatureChanged);
				this.AddDriverJointAsNotify(obj); // notify the joint of driver

				// this is as heavy as it gets, exclude other changes
				_regenInfo._reason |= RegenInfo.eRegenReason.kHardChange | RegenInfo.eRegenReason.kNotify | RegenInfo.eRegenReason.kSupport;

				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kNotify) != 0)
			{
				return;
			}
			if ((_regenReason & RegenInfo.eRegenReason.kNotify) != 0)
			{
				AddDriverJointAsNotify(obj);

				// Support is built only when the caller passed a support set. With a null set,
				// this branch only notifies and then sets the flags.
				if (ShouldBuildSupport)
				{
					IEnumerable<Guid> drivenUids = this.GetAllDriven(obj);
					foreach (var uid in drivenUids)
						AddSupportItem(uid);
					IEnumerable<Guid> driversUids = this.GetAllDrivers(obj);
					foreach (var uid in driversUids)
						AddSupportItem(uid);
				}

				_regenInfo._reason |= RegenInfo.eRegenReason.kNotify | RegenInfo.eRegenReason.kSupport;
				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
			{
				return;
			}
			if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
			{
				IEnumerable<Guid> uids = this.GetAllDriven(obj);
				foreach (var uid in uids)
					AddSupportItem(uid); // support info is needed
				_regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
				return;
			}

			SCAssert.Assert(false, "Unknown / unhandled regen reason");
		} // AutoConstructionObject

		public override void visit_ExternalConElement(ExternalConElement obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                return; // this item is fully regenned, no point to go further
            }
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                HashSet<Guid> joints = new HashSet<Guid>();
                joints.UnionWith(this.GetDrivenJoints(obj, false));
                foreach (var uid in joints)
                    AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kErased);

                AddDriverJointAsErase(obj);
                // Unlike kAll, this sets only the listed flags, so kNotify and kWeakFeatureChanged
                // stay clear on the info record.
                _regenInfo._reason |= RegenInfo.eRegenReason.kHardFeatureChanged
                                        | RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kErased
                                        | RegenInfo.eRegenReason.kSupport
                                        ;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                HashSet<Guid> joints = new HashSet<Guid>();
                joints.UnionWith(this.GetDrivenJoints(obj, false));
                foreach (var uid in joints)
                    AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardChange);

                AddDriverJointAsNotify(obj);

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardFeatureChanged
                                        | RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kSupport;

                return;
            }

            // This element uses kHardFeatureChanged where AutoConstructionObject uses kNotify. A
            // pure kNotify request without any feature bit falls through to the support check, and
            // if it has no kSupport bit either it reaches the assert.
            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0)
            {
                AddDriverJointAsNotify(obj);

                if (ShouldBuildSupport)
                {
                    HashSet<Guid> joints = new HashSet<Guid>();
                    joints.UnionWith(this.GetDrivenJoints(obj, false));
                    foreach (var uid in joints)
                        AddSupportItem(uid);
                }

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardFeatureChanged
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                _regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
                return;
            }

            SCAssert.Assert(false, "Unknown / unhandled regen reason");
        } // ExternalConElement

		public override void visit_AtomicElement(AtomicElement obj)
		{
			if (null == obj)
			{
				SCAssert.Assert(false, "Invalid fabrication object in regeneration");
				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
			{
				return; // this item is fully regenned, no point to go further
			}
			if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
			{
				IEnumerable<Guid> features = this.GetFeatures(obj);
				IEnumerable<Guid> joints = this.GetDrivenJoints(obj, false);
				var items = new HashSet<Guid>();
				items.UnionWith(features);    // present features will all be deleted
				items.UnionWith(joints);      // present joints will all be deleted
				foreach (var uid in items)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kErased);

				// Bolts and welds already erased during undo or redo only get kHardChange as a
				// signal. They are not queued for erasure, which would erase them a second time.
				var coItems = new HashSet<Guid>();
				coItems.UnionWith(this.GetDrivenBolts(obj));	// co bolts were set from outside in (during undo / redo), so should be erased already => just inform
				coItems.UnionWith(this.GetDrivenWelds(obj));	// co welds were set from outside in (during undo / redo), so should be erased already => just inform
				foreach (var uid in coItems)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardChange); // no need to call regen => just signal)

				// this should not be needed because erasure is never effective at driver level
				this.AddDriverJointAsErase(obj);

				// everything else is obsolete
				_regenInfo._reason |= RegenInfo.eRegenReason.kAll;
				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
			{
				return;
			}
			if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
			{
				IEnumerable<Guid> features = this.GetFeatures(obj);
				IEnumerable<Guid> bolts = this.GetDrivenBolts(obj); // not mandatory to have them, driver welds on the other hand...
				IEnumerable<Guid> joints = this.GetDrivenJoints(obj, false);
				var items = new HashSet<Guid>();
				items.UnionWith(features); // already propagated to features which depend on this place
				items.UnionWith(bolts); // erased at same time
				items.UnionWith(joints);    // joints depending on these features will be regenerated
				foreach (var uid in items)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardChange);
				this.AddDriverJointAsNotify(obj); // notify joints
				if (ShouldBuildSupport)
				{
					IEnumerable<Guid> welds = this.GetDrivenWelds(obj); // neded in case the parameter changed, no need for features changes
					foreach (var uid in welds)
						AddSupportItem(uid);
				}

				// this is as heavy as it gets, exclude other changes
				_regenInfo._reason |= RegenInfo.eRegenReason.kWeakFeatureChanged
										| RegenInfo.eRegenReason.kHardFeatureChanged
										| RegenInfo.eRegenReason.kHardChange
										| RegenInfo.eRegenReason.kNotify
										| RegenInfo.eRegenReason.kSupport
										;

				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0)
			{
				return;
			}
			if ((_regenReason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0)
			{
				IEnumerable<Guid> features = this.GetFeatures(obj);               // present features will be changed
				IEnumerable<Guid> bolts = this.GetDrivenBolts(obj); // for safety, welds don't matter here
				// Passing true keeps only UserAutoConstructionObject joints whose
				// UpdateWhenDriverFeatChanged is set. These joints get a full hard change.
				IEnumerable<Guid> joints = this.GetDrivenJoints(obj, true);        // joints may be interested in other applications of the place (a welded angle has its dimensions depending on the LEG setting on the other members of the connection as well)
				var items = new HashSet<Guid>();
				items.UnionWith(features);    // present features will be changed
				items.UnionWith(bolts);		// things that depend on driver features must be notified that the driver WILL change
				items.UnionWith(joints);      // joints will be regenerated
				foreach (var uid in items)
					AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardChange);
				this.AddDriverJointAsNotify(obj); // notify joints
				if (ShouldBuildSupport)
				{
					// these joints have their parameters affected by the plate change
					IEnumerable<Guid> jointsBack = this.GetDrivenJoints(obj, false); // joints may be interested in other applications of the place (a welded angle has its dimensions depending on the LEG setting on the other members of the connection as well)
					var supportJoints = new HashSet<Guid>();
					supportJoints.UnionWith(jointsBack);
					// The front joints were already queued above with kHardChange. Only the
					// remaining driven joints receive kSupport, so no joint is queued twice from
					// this branch.
					supportJoints.ExceptWith(joints); // a little subset of all the jointsBack will need support info besides weld regen
					foreach (var s in supportJoints)    // welds can tolerate changes for wrong support => it's per weld (only welds affected by the features will change)
						AddSupportItem(s); // needed to calculate welds

					IEnumerable<Guid> welds = this.GetDrivenWelds(obj); // needed (plate below might change)
					foreach (var w in welds)
						AddSupportItem(w); // needed to update count and pattern shape

				} // if ShouldBuildSupport

				// this is as heavy as it gets, exclude other changes
				_regenInfo._reason |= RegenInfo.eRegenReason.kHardFeatureChanged
										| RegenInfo.eRegenReason.kNotify
										| RegenInfo.eRegenReason.kSupport;

				return;
			}

			// The assert checks that a weak change has not already been processed, because this
			// check has no early-return guard like the other steps.
			SCAssert.Assert((_regenInfo._reason & RegenInfo.eRegenReason.kWeakFeatureChanged) == 0
			             , "We are wasting time here");
			// Weak feature changes and plain notifications share one branch and set the same
			// flags.
			if ((_regenReason & RegenInfo.eRegenReason.kWeakFeatureChanged) != 0
				|| (_regenReason & RegenInfo.eRegenReason.kNotify) != 0)
			{
				AddDriverJointAsNotify(obj);
				if (ShouldBuildSupport)
				{
					// keep it simple !!! => basically any driven joint might be touched here, no need to specialize
					// ! NOTE: Must take into account that we are reading data from SA here. At this point, the SA must have correct joint count and milestone count.
					// ! It doesn't need data on the joint as this method gets other data around which must be enough.
					// which may affect any other member which should be considered even if that member didn't changed
					// like bottom angle knowing that right angle is MISSING affects d21 dimension
					var items = new HashSet<Guid>();
					// Features, bolts, joints and welds all get support, since reading from SA may
					// affect any related member.
					items.UnionWith(this.GetFeatures(obj));
					items.UnionWith(this.GetDrivenBolts(obj));
					items.UnionWith(this.GetDrivenJoints(obj, false));
					items.UnionWith(this.GetDrivenWelds(obj));
					foreach (var i in items)
						AddSupportItem(i);
				}

				// notify should be enough here, but in IDLE we might want to create joint-based dependencies as well, therefore we have to regenerate in case of weak change as well
				_regenInfo._reason |= RegenInfo.eRegenReason.kWeakFeatureChanged
										| RegenInfo.eRegenReason.kNotify
										| RegenInfo.eRegenReason.kSupport
										;
				return;
			}

			if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
			{
				return;
			}
			if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
			{
				IEnumerable<Guid> features = this.GetFeatures(obj);
				foreach (var i in features)
					AddSupportItem(i);
				_regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
				return;
			}

			SCAssert.Assert(false, "Unknown / unhandled regen reason");
		} // AtomicElement

		public override void visit_UserDefinedPoint(UserDefinedPoint obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                return; // this item is fully regenned, no point to go further
            }
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                HashSet<Guid> joints = new HashSet<Guid>();
                joints.UnionWith(this.GetDrivenJoints(obj, false));
                foreach (var uid in joints)
                    AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kErased);

                AddDriverJointAsErase(obj);

                //// everything else is obsolete => in SA weak point erasure causes a joint exclusion => the part is no more needed
                _regenInfo._reason |= RegenInfo.eRegenReason.kAll;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                HashSet<Guid> joints = new HashSet<Guid>();
                joints.UnionWith(this.GetDrivenJoints(obj, false));
                foreach (var uid in joints)
                    AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardChange);

                AddDriverJointAsNotify(obj); // notify joints

                _regenInfo._reason |= RegenInfo.eRegenReason.kWeakFeatureChanged
                                        | RegenInfo.eRegenReason.kHardFeatureChanged
                                        | RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kNotify
                                        | RegenInfo.eRegenReason.kSupport
                                        ;

                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0)
            {
                HashSet<Guid> joints = new HashSet<Guid>();
                // The filtered front list is kept in its own variable so the support step below
                // can subtract it from the full driven-joint list.
                IEnumerable<Guid> lJointsFront = this.GetDrivenJoints(obj, true); // joints may be interested in other applications of the place
                joints.UnionWith(lJointsFront);
                foreach (var uid in joints)
                    AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kHardChange);

                AddDriverJointAsNotify(obj); // notify joints
                if (ShouldBuildSupport)
                {
                    // these joints have their parameters affected by the plate change
                    IEnumerable<Guid> lJointsBack = this.GetDrivenJoints(obj, false); // joints may be interested in other applications of the place
                    var supportJoints = new HashSet<Guid>();
                    supportJoints.UnionWith(lJointsBack);
                    supportJoints.ExceptWith(lJointsFront); // a little subset of all the jointsBack will need support info besides weld regen
                    foreach (var s in supportJoints)    // welds can tolerate changes for wrong support => it's per weld (only welds affected by the features will change)
                        AddSupportItem(s); // needed to calculate welds
                }

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardFeatureChanged
                                        | RegenInfo.eRegenReason.kNotify
                                        | RegenInfo.eRegenReason.kSupport
                                        ;

                return;
            }

            SCAssert.Assert((_regenInfo._reason & RegenInfo.eRegenReason.kWeakFeatureChanged) == 0
                         , "We are wasting time here");
            if ((_regenReason & RegenInfo.eRegenReason.kWeakFeatureChanged) != 0 
                || (_regenReason & RegenInfo.eRegenReason.kNotify) != 0)
            {
                AddDriverJointAsNotify(obj); 
                if (ShouldBuildSupport)
                {
                    // keep it simple => basically any driven joint might be touched here, no need to specialize
                    HashSet<Guid> joints = new HashSet<Guid>();
                    joints.UnionWith(this.GetDrivenJoints(obj, false));
                    foreach (var i in joints)
                        AddSupportItem(i);
                }

                // notify should be enough here, but in IDLE we might want to create joint-based dependencies as well, therefore we have to regenerate in case of weak change as well
                _regenInfo._reason |= RegenInfo.eRegenReason.kWeakFeatureChanged
                                        | RegenInfo.eRegenReason.kNotify
                                        | RegenInfo.eRegenReason.kSupport
                                        ;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                _regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
                return;
            }

            SCAssert.Assert(false, "Unknown / unhandled regen reason");
        } // UserDefinedPoint

        public override void visit_FoldedPlate(FoldedPlate obj)
        {
            // Fold relations are collected before the guards, so GetAllFoldRelations runs even
            // when the method is about to return early.
            HashSet<Guid> foldedPlates = new HashSet<Guid>();
            var folds = obj.GetAllFoldRelations();
            foldedPlates.UnionWith(folds.Select(x => x.GetUniqueId()));


            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                // plates should really only be erased at time of erasure of the folded plate
                return; // this item is fully regenned, no point to go further
            }
            // No flags are set on _regenInfo in this method, and it always finishes in
            // visit_Plate. That call records the plate's own reasons, including on the erase path.
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                foreach (var u in foldedPlates)
                    AddNewlyChangedItem(u, RegenInfo.eRegenReason.kErased);
            }
            else
            {
                if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
                {
                    return;
                }
                if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
                {
                    foreach (var u in foldedPlates)
                        AddNewlyChangedItem(u, RegenInfo.eRegenReason.kHardChange);
                }
                else
                {
                    // Any of the three weaker reasons already on record stops propagation. Any of
                    // them in the request pushes only kNotify to the fold relations.
                    if (   (_regenInfo._reason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0 
                        || (_regenInfo._reason & RegenInfo.eRegenReason.kWeakFeatureChanged) != 0 
                        || (_regenInfo._reason & RegenInfo.eRegenReason.kNotify) != 0)
                    {
                        return;
                    }
                    if(   (_regenReason & RegenInfo.eRegenReason.kHardFeatureChanged) != 0
                        || (_regenReason & RegenInfo.eRegenReason.kWeakFeatureChanged) != 0 
                        || (_regenReason & RegenInfo.eRegenReason.kNotify) != 0)
                    {
                        foreach (var u in foldedPlates)
                            AddNewlyChangedItem(u, RegenInfo.eRegenReason.kNotify);
                    }
                }
            }

            // Both branches reach this call unless an early return above skips it, so the folded
            // plate is also handled as a plate.
            visit_Plate(obj);
        }

        public override void visit_PlateFoldRelation(PlateFoldRelation obj)
        {
            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                return; // this item is fully regenned, no point to go further
            }
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                // A fold relation passes the reason up to its parent folded plate.
                // FoldedPlateParent is used without a null check.
                var parent = obj.FoldedPlateParent;
                AddNewlyChangedItem(parent.GetUniqueId(), RegenInfo.eRegenReason.kErased);

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kErased
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                var parent = obj.FoldedPlateParent;
                AddNewlyChangedItem(parent.GetUniqueId(), RegenInfo.eRegenReason.kHardChange);

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kSupport
                                        ;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kNotify) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kNotify) != 0)
            {
                var parent = obj.FoldedPlateParent;
                AddNewlyChangedItem(parent.GetUniqueId(), RegenInfo.eRegenReason.kNotify);

                _regenInfo._reason |= RegenInfo.eRegenReason.kNotify
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                _regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
                return;
            }

            SCAssert.Assert(false, "Unknown / unhandled regen reason");
        }

        public override void visit_ScrewBoltPattern(ScrewBoltPattern obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                return; // this item is fully regenned, no point to go further
            }
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                // connected objects are informed so they can take into account the holes which are being deleted
                IEnumerable<Guid> connectedObjectIds = HelperMethods.GetConnectedObjects(_att.RevitLink, obj);
                foreach (var oo in connectedObjectIds)
                    AddNewlyChangedItem(oo, RegenInfo.eRegenReason.kWeakFeatureChanged);
                IEnumerable<Guid> boltHoleIds = GetBoltHoles(obj);
                foreach (var bh in boltHoleIds)
                    AddNewlyChangedItem(bh, RegenInfo.eRegenReason.kErased); // holes driving this bolt, delete them as well
                AddDriverJointAsErase(obj);

                // everything else is obsolete
                _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kErased 
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                // special considerations here:
                // * connected objects need support from this bolt to connect actual morphs
                IEnumerable<Guid> connectedObjectIds = HelperMethods.GetConnectedObjects(_att.RevitLink, obj);
                foreach (var oo in connectedObjectIds)
                    AddNewlyChangedItem(oo, RegenInfo.eRegenReason.kWeakFeatureChanged);
                // * bolt holes must update their positions
                IEnumerable<Guid> boltHoleIds = GetBoltHoles(obj);
                foreach (var bh in boltHoleIds)
                    AddNewlyChangedItem(bh, RegenInfo.eRegenReason.kHardChange);

                AddDriverJointAsNotify(obj);

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                _regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
                return;
            }

            SCAssert.Assert(false, "Unknown / unhandled regen reason");
        }

        public override void visit_WeldPattern(WeldPattern obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                return; // this item is fully regenned, no point to go further
            }
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                IEnumerable<Guid> welderIds = HelperMethods.GetConnectedObjects(_att.RevitLink, obj);
                // Welded objects are queued with kNotify and not kSupport, because their support
                // information does not exist yet at erase time.
                foreach (var oo in welderIds) // push for regeneration => support information not available yet
                    AddNewlyChangedItem(oo, RegenInfo.eRegenReason.kNotify);
                AddDriverJointAsErase(obj);

                // everything else is obsolete
                _regenInfo._reason |= RegenInfo.eRegenReason.kAll;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                return;
            }
            // For welds, kNotify and kHardChange share one branch, and both record kHardChange on
            // _regenInfo. Later visits with either reason therefore stop at the kHardChange guard.
            if ((_regenReason & RegenInfo.eRegenReason.kNotify) != 0 
                ||(_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                AddDriverJointAsNotify(obj);
                if (ShouldBuildSupport)
                {
                    IEnumerable<Guid> welderIds = HelperMethods.GetConnectedObjects(_att.RevitLink, obj);
                    foreach (var oo in welderIds) // push for regeneration and regeneration support
                        AddSupportItem(oo); 
                }

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kNotify
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                _regenInfo._reason |= RegenInfo.eRegenReason.kSupport; // actually, this might never happen
                return;
            }

            SCAssert.Assert(false, "Unknown / unhandled regen reason");
        } // WeldPattern

        public override void visit_Connector(Connector obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
            {
                return; // this item is fully regenned, no point to go further
            }
            // Every driven object of a connector is expected to be a weld. The count is compared
            // before branching, so the assert fires for any reason that gets past the erased
            // guard.
            int nDrivenCount = obj.NumberOfDrivenConObj;
            IEnumerable<Guid> welderIds = GetDrivenWelds(obj);
            SCAssert.Assert(nDrivenCount == welderIds.Count(), "Wrong assumption about connector driven");
            if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
            {
                foreach (var oo in welderIds) // regen is needed for stuff below welds
                    AddNewlyChangedItem(oo, RegenInfo.eRegenReason.kNotify);
                AddDriverJointAsErase(obj);

				// everything else is obsolete
                _regenInfo._reason |= RegenInfo.eRegenReason.kAll;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kNotify) != 0 
                || (_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
            {
                AddDriverJointAsNotify(obj);
                if (ShouldBuildSupport)
                {
                    foreach (var oo in welderIds) // regen is needed for stuff below welds
                        AddSupportItem(oo); 
                }

                _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                        | RegenInfo.eRegenReason.kNotify
                                        | RegenInfo.eRegenReason.kSupport;
                return;
            }

            if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                return;
            }
            if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
            {
                _regenInfo._reason |= RegenInfo.eRegenReason.kSupport; // actually, this might never happen
                return;
            }

            SCAssert.Assert(false, "Unknown / unhandled regen reason");
        } // Connector

        public override void visit_ConnectionHoleFeature(Autodesk.AdvanceSteel.Connection.ConnectionHoleFeature obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            // When there is no owner part, this method and visit_FeatureObject do nothing, and no
            // flags are recorded.
            var holder = obj.GetOwner(); // SA part
            if (null != holder)
            {
                if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
                {
                    return; // this item is fully regenned, no point to go further
                }
                if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
                {

                    // Erasing a hole feature only weakly changes the owning part, while a general
                    // feature erase below passes kHardFeatureChanged to its owner.
                    AddNewlyChangedItem(holder.GetUniqueId(), RegenInfo.eRegenReason.kWeakFeatureChanged); // background connection will be regenerated
                    AddDriverJointAsErase(obj);

                    //// everything else is obsolete => in SA this weak erasure actually erases the whole bolt, not whole connection
                    _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                            | RegenInfo.eRegenReason.kNotify
                                            | RegenInfo.eRegenReason.kErased
                                            | RegenInfo.eRegenReason.kSupport;
                    return;
                }

                if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
                {
                    return;
                }
                if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
                {
                    AddNewlyChangedItem(holder.GetUniqueId(), RegenInfo.eRegenReason.kWeakFeatureChanged); // background connection will be regenerated
                    AddDriverJointAsNotify(obj);

                    _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                            | RegenInfo.eRegenReason.kNotify
                                            | RegenInfo.eRegenReason.kSupport;
                    return;
                }

                if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
                {
                    return;
                }
                if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
                {
                    _regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
                    return;
                }

                SCAssert.Assert(false, "Unknown / unhandled regen reason");
            } // if we have an holder
        } // ConnectionHoleFeature

        public override void visit_FeatureObject(FeatureObject obj)
        {
            if (null == obj)
            {
                SCAssert.Assert(false, "Invalid fabrication object in regeneration");
                return;
            }

            // enforce re-processing of object
            var holder = obj.GetOwner(); // SA part
            if (null != holder)
            {
                if ((_regenInfo._reason & RegenInfo.eRegenReason.kErased) != 0)
                {
                    return; // this item is fully regenned, no point to go further
                }
                if ((_regenReason & RegenInfo.eRegenReason.kErased) != 0)
                {
                    AddNewlyChangedItem(holder.GetUniqueId(), RegenInfo.eRegenReason.kHardFeatureChanged); // we need to remove the changed plate
                    AddDriverJointAsErase(obj);

                    // not everything is obsolete => there might be stuff left which is not erased and depends on plates and will be updated below
                    _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                            | RegenInfo.eRegenReason.kNotify
                                            | RegenInfo.eRegenReason.kErased
                                            | RegenInfo.eRegenReason.kSupport;
                    return;
                }

                if ((_regenInfo._reason & RegenInfo.eRegenReason.kHardChange) != 0)
                {
                    return;
                }
                if ((_regenReason & RegenInfo.eRegenReason.kHardChange) != 0)
                {
                    AddNewlyChangedItem(holder.GetUniqueId(), RegenInfo.eRegenReason.kHardFeatureChanged); // adjust the background object
                    AddDriverJointAsNotify(obj);

                    _regenInfo._reason |= RegenInfo.eRegenReason.kHardChange
                                            | RegenInfo.eRegenReason.kNotify
                                            | RegenInfo.eRegenReason.kSupport;
                    return;
                }

                if ((_regenInfo._reason & RegenInfo.eRegenReason.kSupport) != 0)
                {
                    return;
                }
                if ((_regenReason & RegenInfo.eRegenReason.kSupport) != 0)
                {
                    _regenInfo._reason |= RegenInfo.eRegenReason.kSupport;
                    return;
                }

                SCAssert.Assert(false, "Unknown / unhandled regen reason");
            } // if we have an holder
        } // FeatureObject

        /// <summary>
        /// This method knows how to process CE passive driver of an active element
        /// Note that we don't go up in hierarchy here, we're doing one level at a time only
        /// </summary>
        /// <param name="ce"></param>
        /// <param name="rr"></param>
        /// <param name="bSupport"></param>
        private void AddDriverJointAs(ConstructionElement ce, RegenInfo.eRegenReason rr, bool bSupport)
        {
            PassiveConstructionObject pco = ce.DrivingPassiveConstructionObject;
            if (null != pco) // there should always be one
            {
                // have to see what driving object is about
                ConnectionConstructionObject ccDriver = pco as ConnectionConstructionObject;
                if (null != ccDriver)
                {
                    Autodesk.AdvanceSteel.Connection.Connection connection2 = ccDriver.GetConnection();
                    if (null != connection2)
                    {
                        // Each connection is expected to have exactly one means, and only means 0
                        // is used. Any other means in a multi-means connection is ignored beyond
                        // the assert.
                        SCAssert.Assert(1 == connection2.getNumberOfMeans(), "What type of connection is this?");
                        AtomicElement ae2 = connection2.getMeans(0);
                        if (null != ae2)
						{
							if (bSupport)
							{
								this.AddSupportItem(ae2.GetUniqueId());
							}
							else
							{
								// lets notify this next level connector
								AddNewlyChangedItem(ae2.GetUniqueId(), rr);
							}
						}
					}
                }
                else
                {
					// for non connections we use the regen 
					if (bSupport)
					{
						this.AddSupportItem(pco.GetUniqueId());
					}
					else
					{
						AddNewlyChangedItem(pco.GetUniqueId(), rr);
                    }
                }
            }
        } // AddDriverJointAs

        private void AddDriverJointAsErase(ConstructionElement ce)
        {
            this.AddDriverJointAs(ce, RegenInfo.eRegenReason.kErased, false);
        }

        private void AddDriverJointAsNotify(ConstructionElement ce)
        {
            this.AddDriverJointAs(ce, RegenInfo.eRegenReason.kNotify, false);
        }

        /// <summary>
        /// This method assumes that the caller doesn't want to regenerate anything, just prepare support information for driver joints
        /// </summary>
        /// <param name="ce"></param>
        private void AddDriverJointAsSupport(ConstructionElement ce)
        {
            // kUnset is passed only to fill the parameter. With bSupport true, rr is never read.
            this.AddDriverJointAs(ce, RegenInfo.eRegenReason.kUnset, true);
        }

        private void AddNewlyChangedItem(Guid uid, RegenInfo.eRegenReason rr)
        {
            RegenInfo.eRegenReason existingRegenReason;
            // Reasons for the same Guid pile up as a bit union and are never replaced. If one
            // visitor asks for kSupport and another for kErased, the item ends up with kSupport |
            // kErased, and the strongest branch of its visit runs first.
            if (_newItems2Process.TryGetValue(uid, out existingRegenReason))
            {
                existingRegenReason |= rr;
            }
            else
            {
                existingRegenReason = rr;
            }
            _newItems2Process[uid] = existingRegenReason;

            // The child is recorded with only this call's reason rr, not with the merged value
            // stored in _newItems2Process.
            _regenInfo.AddChild(uid, rr);
        } // AddNewlyChangedItem

        private void AddSupportItem(Guid uid)
        {
            AddNewlyChangedItem(uid, RegenInfo.eRegenReason.kSupport);
        }

        private IEnumerable<Guid> GetUids(IEnumerable<ObjectId> ids)
        {
            List<Guid> items = new List<Guid>();
            foreach (var id in ids)
            {
                // ObjectIds are resolved by handle through the Revit link map, not by the object's
                // own unique id. Ids with no entry in the map are left out of the result, so a
                // caller can get fewer Guids than ObjectIds, or none at all.
                string handle = id.Handle;
                Guid gidExt = _att.RevitLink.GetExtUniqueId(handle);
                if (Guid.Empty == gidExt)
                {
                    // With no mapped Guid, the filer object is looked up only so the assert can
                    // check that it has no unique id either. Nothing from this branch is ever
                    // added to the result.
                    var fo = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(handle);
                    if (null != fo)
                    {
                        Guid uid = fo.GetUniqueId();
                        SCAssert.Assert(Guid.Empty == uid, "Missing association in AS handle-Guid dictionary");
                    }
                }
                else
                {
                    items.Add(gidExt);
                }
            }

            return items;
        } // GetUids

        /// <summary>
        /// Method which gets id of features for an atomic element
        /// </summary>
        /// <param name="atomi"></param>
        /// <returns></returns>
        private IEnumerable<Guid> GetFeatures(AtomicElement atomi)
        {
            List<Guid> features = new List<Guid>();
            if (null != atomi)
            {
                IEnumerable<ObjectId> oids = atomi.GetFeatures(false); // should be fastest
                if (oids.Any())
                    features.AddRange(GetUids(oids));
            }

            return features;
        } // GetFeatures

        /// <summary>
        /// This method gets all objects which are driven by an active element
        /// </summary>
        /// <param name="ace"></param>
        /// <returns></returns>
        private IEnumerable<Guid> GetAllDriven(ActiveConstructionElement ace)
        {
            List<Guid> items = new List<Guid>();
            if (null != ace)
            {
                // lets add bolt, welds, etc
                int nDriven = ace.NumberOfDrivenConObj;
                // A driven object that is neither a connection nor an auto construction object is
                // skipped after the assert, so it never enters the closure.
                for (int i = 0; i < nDriven; i++) // all objects driven by connector
                {
                    PassiveConstructionObject pce = ace.GetDrivenConObj(i);
                    if (null != pce)
                    {
                        ConnectionConstructionObject ccPce = pce as ConnectionConstructionObject;
                        if (null != ccPce)
                        {
                            Autodesk.AdvanceSteel.Connection.Connection connection1 = ccPce.GetConnection();
                            if (null != connection1)
                            {
                                SCAssert.Assert(1 == connection1.getNumberOfMeans(), "What type of connection is this?");
                                AtomicElement ae1 = connection1.getMeans(0);
                                if (null != ae1)
                                {
                                    // Only bolt patterns and weld patterns are expected as means.
                                    // Other types pass the assert in release builds and are still
                                    // added.
                                    SCAssert.Assert(ae1 is ScrewBoltPattern || ae1 is WeldPattern, "Wrong assumption here?");
                                    Guid uid = ae1.GetUniqueId();
                                    items.Add(uid);
                                }
                            }
                        }
                        else
                        {
                            AutoConstructionObject autoPce = pce as AutoConstructionObject;
                            if (null != autoPce)
                            {
                                Guid uid = autoPce.GetUniqueId();
                                items.Add(uid);
                            }
                            else
                            {
                                // this assert is most probably triggered by ActiveConstructionElements which have nested AutoConstructionObjects as DrivenConObj, like CreatePlateConnectionRelation appear to be childs of PlateConnectors
                                SCAssert.Assert(false, "Wrong assumption here? What type of object is this?");
                            }
                        }
                    }
                }

            }

            return items;
        } // GetAllDriven

        /// <summary>
        /// This method gets all object which drive a passive element
        /// </summary>
        /// <param name="pce"></param>
        /// <returns></returns>
        private IEnumerable<Guid> GetAllDrivers(PassiveConstructionObject pce)
        {
            List<Guid> items = new List<Guid>();
            if (null != pce)
            {
                var objIds = pce.Drivers;
                if (objIds.Any())
                    items.AddRange(GetUids(objIds));
            }

            return items;
        } // GetAllDrivers

        private IEnumerable<Guid> GetAllDriven(PassiveConstructionObject pce)
        {
            List<Guid> items = new List<Guid>();
            if (null != pce)
            {
                var objIds = pce.Drivens;
                if (objIds.Any())
                    items.AddRange(GetUids(objIds));
            }

            return items;
        } // GetAllDriven

        private IEnumerable<Guid> GetDrivenBolts(ActiveConstructionElement ace)
        {
            List<Guid> items = new List<Guid>();
            if (null != ace)
            {
                int nDriven = ace.NumberOfDrivenConObj;
                for (int i = 0; i < nDriven; i++) // all objects driven by connector
                {
                    PassiveConstructionObject pceNext = ace.GetDrivenConObj(i);
                    if (null != pceNext)
                    {
                        ConnectionConstructionObject ccNext = pceNext as ConnectionConstructionObject;
                        if (null != ccNext)
                        {
                            Autodesk.AdvanceSteel.Connection.Connection connectionNext = ccNext.GetConnection();
                            if (null != connectionNext)
                            {
                                SCAssert.Assert(1 == connectionNext.getNumberOfMeans(), "What type of connection is this?");
                                AtomicElement aeNext = connectionNext.getMeans(0);
                                if (null != aeNext)
                                {
                                    SCAssert.Assert(aeNext is ScrewBoltPattern || aeNext is WeldPattern, "Wrong assumption here?");
                                    // This filter and the one in GetDrivenWelds split the same
                                    // walk, so the combined result of the two matches GetAllDriven
                                    // without its auto construction objects.
                                    if (aeNext is ScrewBoltPattern)
                                    {
                                        Guid uid = aeNext.GetUniqueId();
                                        items.Add(uid);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return items;
        } // GetDrivenBolts

        private IEnumerable<Guid> GetDrivenWelds(ActiveConstructionElement ace)
        {
            List<Guid> items = new List<Guid>();
            if (null != ace)
            {
                int nDriven = ace.NumberOfDrivenConObj;
                for (int i = 0; i < nDriven; i++) // all objects driven by connector
                {
                    PassiveConstructionObject pceNext = ace.GetDrivenConObj(i);
                    if (null != pceNext)
                    {
                        ConnectionConstructionObject ccNext = pceNext as ConnectionConstructionObject;
                        if (null != ccNext)
                        {
                            Autodesk.AdvanceSteel.Connection.Connection connectionNext = ccNext.GetConnection();
                            if (null != connectionNext)
                            {
                                SCAssert.Assert(1 == connectionNext.getNumberOfMeans(), "What type of connection is this?");
                                AtomicElement aeNext = connectionNext.getMeans(0);
                                if (null != aeNext)
                                {
                                    SCAssert.Assert(aeNext is ScrewBoltPattern || aeNext is WeldPattern, "Wrong assumption here?");
                                    if(aeNext is WeldPattern)
                                    {
                                        Guid uid = aeNext.GetUniqueId();
                                        items.Add(uid);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return items;
        } // GetDrivenWelds

        private IEnumerable<Guid> GetDrivenJoints(ActiveConstructionElement ace, bool bOnlyThoseThatCareAboutFeatures)
        {
            List<Guid> items = new List<Guid>();
            if (null != ace)
            {
                int nDriven = ace.NumberOfDrivenConObj;
                for (int i = 0; i < nDriven; i++) // all objects driven by connector
                {
                    PassiveConstructionObject pceNext = ace.GetDrivenConObj(i);
                    if (null != pceNext)
                    {
                        AutoConstructionObject autoPce = pceNext as AutoConstructionObject;
                        if (null != autoPce)
                        {
                            // When the flag is false, every auto construction object is returned,
                            // including those that are not user defined.
                            if (bOnlyThoseThatCareAboutFeatures)
                            {
                                UserAutoConstructionObject uac = autoPce as UserAutoConstructionObject;
                                if (null != uac && uac.UpdateWhenDriverFeatChanged)
                                {
                                    Guid uid = autoPce.GetUniqueId();
                                    items.Add(uid);
                                }
                            }
                            else
                            {
                                Guid uid = autoPce.GetUniqueId();
                                items.Add(uid);
                            }
                        }
                    }
                }
            }
            return items;
        } // GetDrivenJoints

        /// <summary>
        /// Method to be used to erase joints which depend on an element (depending on that element)
        /// Use case: bolt holes are driving a bolt (don't delete it) but CAN NOT access connection
        /// </summary>
        /// <param name="bolt"></param>
        /// <returns></returns>
        private IEnumerable<Guid> GetBoltHoles(ScrewBoltPattern bolt)
        {
            // An empty list is returned when the bolt or its connection is null.
            IEnumerable<Guid> boltHoles = new List<Guid>();

            if (null != bolt)
            {
                var connection = bolt.GetConnection();
                if (null != connection)
                {
                    // lets add bolt holes, welds, etc
                    int nDriven = connection.NumberOfDrivenConObj;
                    for (int i = 0; i < nDriven; i++) // all objects driven by connector
                    {
                        PassiveConstructionObject pceNext = connection.GetDrivenConObj(i);
                        // Union drops duplicates and runs lazily. The walk over the driven objects
                        // happens only when the caller enumerates the result, and each enumeration
                        // repeats it.
                        boltHoles = boltHoles.Union(this.GetAllDriven(pceNext));
                    }
                }
            }

            return boltHoles;
        }

    } // class RegenClosureVisitor
}
