// Stands in for the FIT SDK file HrMesgUtil.swift.
