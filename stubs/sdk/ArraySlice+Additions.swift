// Stands in for the FIT SDK file ArraySlice+Additions.swift.
